<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.FormSystemRestart" %>
<!DOCTYPE html>
<html>
<head><title>System restart</title></head>
<body>
<form id="Form1" runat="server">
  <p><asp:Label ID="Label1" runat="server" /></p>
</form>
</body>
</html>
