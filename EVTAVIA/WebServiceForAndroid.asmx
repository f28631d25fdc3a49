<%@ WebService Language="C#" CodeBehind="WebServiceForAndroid.asmx.cs" Class="EVTAVIA.AndroidWebSevice" %>
