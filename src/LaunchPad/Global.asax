<%@ Application Language="C#" Inherits="LaunchPad.Global" %>
