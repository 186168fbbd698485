<%@ WebHandler Language="C#" Class="LaunchPad.Handler.LaunchPad_Json" %>
