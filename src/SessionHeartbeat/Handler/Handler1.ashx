<%@ WebHandler Language="C#" Class="SessionHeartbeat.Handler.Handler1" %>
