<%@ WebHandler Language="C#" Class="DORBETRA.Olympus.Application.Resources.Handlers.Banners" %>
