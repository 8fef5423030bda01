<%@ Application Language="C#" Inherits="ServiceWeb.Global" %>
