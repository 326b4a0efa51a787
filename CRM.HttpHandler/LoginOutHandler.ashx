<%@ WebHandler Language="C#" CodeBehind="LoginOutHandler.ashx.cs" Class="CRM.HttpHandler.LoginOutHandler" %>
