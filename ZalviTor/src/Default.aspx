<%@ Page Language="C#" Inherits="ZalviTor.Default" %>
