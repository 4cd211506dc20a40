<%@ Application Inherits="jalreren.Global" Language="C#" %>
