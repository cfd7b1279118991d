<%@ WebHandler Language="C#" Class="DORBETRA.Minoza.Application.Resources.Handlers.PhotosNews" %>
