<%@ WebHandler Language="C#" CodeBehind="DefaultHandler.ashx.cs" Class="CRM.HttpHandler.DefaultHandler" %>
