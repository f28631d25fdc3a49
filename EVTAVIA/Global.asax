<%@ Application Codebehind="Global.asax.cs" Inherits="EVTAVIA.MvcApplication" Language="C#" %>
