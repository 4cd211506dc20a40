<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.s10_1_LDAPServer" %>
<!DOCTYPE html>
<html>
<head><title>LDAP Server</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr><td><asp:Label ID="LabelServerName" runat="server" /></td><td><asp:TextBox ID="TextBoxServerName" runat="server" /></td></tr>
    <tr><td><asp:Label ID="LabelIP" runat="server" /></td><td><asp:TextBox ID="TextBoxIP" runat="server" /></td></tr>
    <tr><td><asp:Label ID="LabelPort" runat="server" /></td><td><asp:TextBox ID="TextBoxPort" runat="server" />
      <asp:RangeValidator ID="RangeValidatorPort" runat="server" ControlToValidate="TextBoxPort" Type="Integer"
          MinimumValue="1" MaximumValue="65535" Text="1 - 65535" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="LabelTimeout" runat="server" /></td><td><asp:TextBox ID="TextBoxTimeout" runat="server" /></td></tr>
    <tr><td><asp:Label ID="LabelEntry" runat="server" /></td><td><asp:TextBox ID="TextBoxEntry" runat="server" /></td></tr>
    <tr><td><asp:Label ID="LabelBase" runat="server" /></td><td><asp:TextBox ID="TextBoxBase" runat="server" /></td></tr>
    <tr><td></td><td><asp:CheckBox ID="CheckBoxRequireLogin" runat="server" /></td></tr>
    <tr><td></td><td><asp:CheckBox ID="CheckBoxSSL" runat="server" /></td></tr>
  </table>
  <p>
    <asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" />
    <asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" />
  </p>
</form>
</body>
</html>
