<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.FormSessionClosed" %>
<!DOCTYPE html>
<html>
<head><title>Session closed</title></head>
<body>
<form id="Form1" runat="server">
  <p><asp:Label ID="Label1" runat="server" Text="The session has closed. Log in again." /></p>
  <asp:Button ID="ButtonLogout" runat="server" Text="Log out" OnClick="ButtonLogout_Click" />
</form>
</body>
</html>
