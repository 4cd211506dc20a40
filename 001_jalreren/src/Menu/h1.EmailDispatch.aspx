<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.h1_EmailDispatch" %>
<!DOCTYPE html>
<html>
<head><title>E-mail dispatch</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:Image ID="Image1" runat="server" Visible="false" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <asp:Label ID="Label1" runat="server" />
  <asp:Panel ID="Panel1" runat="server">
  <h4><asp:Label ID="lbEmailServer" runat="server" /></h4>
  <table>
    <tr><td><asp:Label ID="lbsmtp" runat="server" /></td>
        <td><asp:TextBox ID="tbsmtp" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator_smtp_server_ip" runat="server" ControlToValidate="tbsmtp" Text="*" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidatorIPAddress" runat="server" ControlToValidate="tbsmtp" Text="*"
              ValidationExpression="\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}" /></td></tr>
    <tr><td><asp:Label ID="lbsmtpport" runat="server" /></td>
        <td><asp:TextBox ID="tbsmtpport" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator_smtp_server_port" runat="server" ControlToValidate="tbsmtpport" Text="*" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="tbsmtpport" Text="*" ValidationExpression="\d{1,5}" /></td></tr>
    <tr><td><asp:Label ID="lbConnectionMethod" runat="server" /></td>
        <td><asp:RadioButtonList ID="RadioButtonConnectionMethod" runat="server" RepeatColumns="2" RepeatDirection="Horizontal">
              <asp:ListItem Value="0" Selected="True" />
              <asp:ListItem Value="1" />
            </asp:RadioButtonList></td></tr>
    <tr><td><asp:Label ID="lbUserID" runat="server" /></td>
        <td><asp:TextBox ID="tbUserID" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1_smtp_user_id" runat="server" ControlToValidate="tbUserID" Text="*" /></td></tr>
    <tr><td><asp:Label ID="lbUserPassword" runat="server" /></td>
        <td><asp:TextBox ID="tbUserPassword2" runat="server" ReadOnly="true" />
            <asp:Button ID="btShowCurrentPassword" runat="server" OnClick="btGetCurrentPassword_Click" CausesValidation="false" />
            <asp:Label ID="lbPasswordNotice" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbNewPassword" runat="server" /></td>
        <td><asp:TextBox ID="tbUserPassword" runat="server" TextMode="Password" />
            <asp:Label ID="lbSmtpEncryptedUserPassword" runat="server" />
            <asp:Label ID="lbSmtpOriginalUserPassword" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbSPA" runat="server" /></td>
        <td><asp:CheckBox ID="cbSPA" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbReturnEmailaddr" runat="server" /><asp:Label ID="lbAsterisk2" runat="server" Text="*" /></td>
        <td><asp:TextBox ID="tbEmailTobeReturned" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator_email_tobe_returned" runat="server" ControlToValidate="tbEmailTobeReturned" Text="*" /></td></tr>
  </table>
  <h4><asp:Label ID="lbEmailWriting" runat="server" /></h4>
  <table>
    <tr><td><asp:Label ID="lbTitle" runat="server" /></td>
        <td><asp:TextBox ID="tbTitle" runat="server" Columns="60" /></td></tr>
    <tr><td><asp:Label ID="lbContent" runat="server" /></td>
        <td><asp:TextBox ID="tbContent" runat="server" TextMode="MultiLine" Rows="10" Columns="60" OnDataBinding="tbContent_DataBinding" /></td></tr>
    <tr><td></td>
        <td><asp:Button ID="btUserID" runat="server" OnClick="btUserID_Click" CausesValidation="false" />
            <asp:Button ID="btUserName" runat="server" OnClick="btUserName_Click" CausesValidation="false" />
            <asp:Button ID="btR1" runat="server" Text="R1" OnClick="btR1_Click" CausesValidation="false" />
            <asp:Button ID="btR2" runat="server" Text="R2" OnClick="btR2_Click" CausesValidation="false" />
            <asp:Button ID="btR3" runat="server" Text="R3" OnClick="btR3_Click" CausesValidation="false" />
            <asp:Button ID="btR4" runat="server" Text="R4" OnClick="btR4_Click" CausesValidation="false" /></td></tr>
    <tr><td><asp:Label ID="lbR1" runat="server" /></td><td><asp:TextBox ID="tbR1" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbR2" runat="server" /></td><td><asp:TextBox ID="tbR2" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbR3" runat="server" /></td><td><asp:TextBox ID="tbR3" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbR4" runat="server" /></td><td><asp:TextBox ID="tbR4" runat="server" /></td></tr>
  </table>
  <p><asp:Label ID="lbUsage" runat="server" /></p>
  <p><asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
     <asp:Button ID="ButtonRefresh" runat="server" OnClick="ButtonRefresh_Click" CausesValidation="false" /></p>
  </asp:Panel>
</form>
</body>
</html>
