<%@ WebService Language="C#" Class="ErrorDataService" %>
