<%@ WebHandler Language="C#" Class="SetUpRolesExample.Default" %>
