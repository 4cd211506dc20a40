<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.login" %>
<!DOCTYPE html>
<html>
<head><title>UC Web Administration - Login</title></head>
<body>
<form id="Form1" runat="server">
  <h3>UC Web Administration</h3>
  <table>
    <tr><td>User ID</td><td><asp:TextBox ID="TextBoxUserID" runat="server" /></td></tr>
    <tr><td>Password</td><td><asp:TextBox ID="TextBoxPassword" runat="server" TextMode="Password" /></td></tr>
    <tr><td></td><td><asp:Button ID="ButtonLogin" runat="server" Text="Log in" OnClick="ButtonLogin_Click" /></td></tr>
  </table>
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
