<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.master" %>
<!DOCTYPE html>
<html>
<head><title>UC Web Administration</title></head>
<body>
<form id="Form1" runat="server">
  <h3>UC Web Administration</h3>
  <p>Choose a menu item on the left.</p>
  <asp:Literal ID="Literal1" runat="server" />
</form>
</body>
</html>
