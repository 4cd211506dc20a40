<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m27_1_UserSecurityProperty" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>User Security Property</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <asp:Panel ID="Panel1" runat="server">
    <table>
      <tr><td colspan="2"><asp:Label ID="LabelKey" runat="server" Visible="false" />
        <asp:CheckBox ID="CheckBoxAll" runat="server" /> <asp:CheckBox ID="CheckBoxAllChecked" runat="server" /></td></tr>
      <tr><td><asp:Label ID="LabelUserID" runat="server" /></td><td><asp:TextBox ID="TextBoxUserID" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelName" runat="server" /></td><td><asp:TextBox ID="TextBoxName" runat="server" ReadOnly="true" /></td></tr>
      <tr><td colspan="2"><asp:CheckBox ID="CheckBox_account_locked" runat="server" /></td></tr>
      <tr><td><asp:Label ID="LabelLockoutDate" runat="server" /></td><td><asp:TextBox ID="TextBoxLockoutDate" runat="server" /></td></tr>
      <tr><td><asp:Label ID="LabelLockoutDateWriteOnly" runat="server" /></td>
        <td><asp:TextBox ID="TextBoxLockoutDateWriteOnly" runat="server" />
          <asp:Label ID="lbDateFormat" runat="server" />
          <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBoxLockoutDateWriteOnly"
            ValidationExpression="\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}" Display="Dynamic" />
          <asp:Label ID="lbDateFormate2" runat="server" /></td></tr>
      <tr><td colspan="2"><asp:CheckBox ID="CheckBox_account_disabled" runat="server" /></td></tr>
      <tr><td colspan="2"><asp:CheckBox ID="CheckBox_must_change_password" runat="server" /></td></tr>
    </table>
  </asp:Panel>
  <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
  <asp:Button ID="ButtonCancel" runat="server" CausesValidation="false" OnClick="ButtonCancel_Click" />
  <asp:Button ID="ButtonRefresh" runat="server" CausesValidation="false" OnClick="ButtonRefresh_Click" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
