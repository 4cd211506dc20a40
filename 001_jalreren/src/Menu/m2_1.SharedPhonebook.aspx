<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m2_1_SharedPhonebook" %>
<!DOCTYPE html>
<html>
<head><title>Shared phonebook</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:Image ID="Image1" runat="server" Visible="false" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr><td><asp:Label ID="LabelFirstName" runat="server" /></td>
        <td><asp:TextBox ID="TextBoxFirstName" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><asp:Label ID="LabelCurrentNumber" runat="server" /></td>
        <td><asp:TextBox ID="TextBoxCurrentNumber" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><asp:Label ID="LabelNewNumber" runat="server" /></td>
        <td><asp:TextBox ID="TextBoxNewNumber" runat="server" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidatorDesktopID" runat="server" ControlToValidate="TextBoxNewNumber" Text="*" ValidationExpression="[0-9*#]*" /></td></tr>
  </table>
  <p><asp:Button ID="ButtonChange" runat="server" OnClick="ButtonChange_Click" />
     <asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" /></p>
</form>
</body>
</html>
