<%@ WebService Language="C#" Class="DORBETRA.Elrerio.WebServices.ProcessWS" %>
