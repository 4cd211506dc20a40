<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m20_PasswordChange" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head><title>Password change</title>
<script type="text/javascript">
// ButtonSave's onclick when PasswordEncryption is 1: the page's validators decide.
function Save() { return (typeof(Page_ClientValidate) != 'function') || Page_ClientValidate(); }
</script>
</head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:Image ID="Image1" runat="server" Visible="false" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr><td><asp:Label ID="LabelTitle1" runat="server" /></td>
        <td><asp:TextBox ID="TextBox1" runat="server" TextMode="Password" MaxLength="24" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" Text="*" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBox1" Text="*" ValidationExpression=".{4,24}" /></td></tr>
    <tr><td><asp:Label ID="LabelTitle2" runat="server" /></td>
        <td><asp:TextBox ID="TextBox2" runat="server" TextMode="Password" MaxLength="24" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" Text="*" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="TextBox2" Text="*" ValidationExpression=".{4,24}" /></td></tr>
    <tr><td><asp:Label ID="LabelTitle3" runat="server" /></td>
        <td><asp:TextBox ID="TextBox3" runat="server" TextMode="Password" MaxLength="24" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox3" Text="*" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="TextBox3" Text="*" ValidationExpression=".{4,24}" />
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="TextBox3" ControlToCompare="TextBox2" Text="*" /></td></tr>
  </table>
  <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
  <p><asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" /></p>
  <cc1:ConfirmButtonExtender ID="ConfirmButtonExtenderSave" runat="server" TargetControlID="ButtonSave" />
  <asp:Label ID="LabelInfo" runat="server" />
  <asp:Label ID="Label1" runat="server" Visible="false" />
  <asp:Label ID="Label2" runat="server" Visible="false" />
  <asp:Label ID="Label3" runat="server" Visible="false" />
  <asp:TextBox ID="TextBox4" runat="server" Visible="false" />
  <asp:TextBox ID="TextBox5" runat="server" Visible="false" />
  <asp:TextBox ID="TextBox6" runat="server" Visible="false" />
  <asp:Panel ID="PanelConfirm" runat="server" Visible="false">
    <asp:Panel ID="Panel4" runat="server"><asp:Label ID="LabelConfirm" runat="server" /></asp:Panel>
    <asp:Button ID="ButtonConfirmOK" runat="server" OnClick="ButtonConfirmOK_Click" />
    <asp:Button ID="ButtonConfirmCancel" runat="server" OnClick="ButtonConfirmCancel_Click" />
  </asp:Panel>
</form>
</body>
</html>
