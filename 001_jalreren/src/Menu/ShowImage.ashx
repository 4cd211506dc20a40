<%@ WebHandler Language="C#" Class="jalreren.Menu.ShowImage" %>
