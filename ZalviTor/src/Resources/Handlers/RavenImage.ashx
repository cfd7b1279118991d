<%@ WebHandler Language="C#" Class="ZalviTor.Resources.Handlers.RavenImage" %>
