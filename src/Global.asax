<%@ Application Inherits="InfragisticsMvcApp1.MvcApplication" Language="C#" %>
