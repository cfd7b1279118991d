<%@ WebHandler Language="C#" Class="ZalviTor.ghApuntes" %>
