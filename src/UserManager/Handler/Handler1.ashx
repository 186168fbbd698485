<%@ WebHandler Language="C#" Class="UserManager.Handler.Handler1" %>
