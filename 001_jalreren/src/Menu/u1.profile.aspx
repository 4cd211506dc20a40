<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.u1_profile" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head><title>Profile</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" Text="Profile" /></h3>
  <p>
    <asp:Button ID="ButtonSave" runat="server" Text="Save" OnClick="ButtonSave_Click" />
    <asp:Button ID="ButtonRestore" runat="server" Text="Restore" OnClick="ButtonRestore_Click" CausesValidation="false" />
    <cc1:ConfirmButtonExtender ID="ConfirmButtonExtenderSave" runat="server" TargetControlID="ButtonSave" ConfirmText="Save your profile?" />
    <asp:DropDownList ID="DropDownListSort" runat="server" Visible="false" />
    <asp:Label ID="LabelSeqNo" runat="server" Visible="false" />
  </p>
  <p><asp:Label ID="LabelAddAndEditPanelInfo" runat="server" ForeColor="Red" /></p>
  <cc1:Accordion ID="MyAccordion" runat="server" SelectedIndex="0">
    <Panes>
      <cc1:AccordionPane ID="AccordionPane1" runat="server">
        <Header><b>Basic information</b></Header>
        <Content>
          <table>
            <tr><td><asp:Label ID="LabelFirstName" runat="server" Text="Name" /></td>
              <td><asp:TextBox ID="TextBoxFirstName" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidatorName" runat="server" ControlToValidate="TextBoxFirstName" Text="*" Display="Dynamic" /></td></tr>
            <tr><td><asp:Label ID="LabelNickname" runat="server" Text="Nickname" /></td>
              <td><asp:TextBox ID="TextBoxNickname" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidatorNickname" runat="server" ControlToValidate="TextBoxNickname" Text="*" Display="Dynamic" /></td></tr>
            <tr><td><asp:Label ID="LabelDP" runat="server" Text="Desktop phone" /></td>
              <td><asp:TextBox ID="TextBoxDP1" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidatorDP1" runat="server" ControlToValidate="TextBoxDP1" Text="*" Display="Dynamic" />
                <asp:TextBox ID="TextBoxDP2" runat="server" /> <asp:TextBox ID="TextBoxDP3" runat="server" /></td></tr>
            <tr><td><asp:Label ID="LabelEmail1" runat="server" Text="E-mail" /></td>
              <td><asp:TextBox ID="TextBoxEmail1" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidatorEmail1" runat="server" ControlToValidate="TextBoxEmail1" Text="*" Display="Dynamic" /></td></tr>
            <tr><td><asp:Label ID="LabelOfficeDept" runat="server" Text="Department" /></td>
              <td><asp:TextBox ID="TextBoxOfficeDept" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidatorOfficeDept" runat="server" ControlToValidate="TextBoxOfficeDept" Text="*" Display="Dynamic" /></td></tr>
          </table>
          <asp:Button ID="ButtonPanelAdd_Save" runat="server" Text="Save" OnClick="ButtonSave_Click" />
          <asp:Button ID="ButtonPanelAdd_Clear" runat="server" Text="Clear" OnClick="ButtonPanelAdd_Clear_Click" CausesValidation="false" />
          <cc1:ConfirmButtonExtender ID="ConfirmButtonExtender2" runat="server" TargetControlID="ButtonPanelAdd_Save" ConfirmText="Save your profile?" />
        </Content>
      </cc1:AccordionPane>
      <cc1:AccordionPane ID="AccordionPane2" runat="server">
        <Header><b>Additional information</b></Header>
        <Content>
          <table>
            <tr><td><asp:Label ID="LabelOfficeName" runat="server" Text="Office" /></td><td><asp:TextBox ID="TextBoxOfficeName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="LabelCP" runat="server" Text="Cellular phone" /></td><td><asp:TextBox ID="TextBoxCP" runat="server" /></td></tr>
            <tr><td><asp:Label ID="LabelOfficePhone" runat="server" Text="Office phone" /></td><td><asp:TextBox ID="TextBoxOfficePhone" runat="server" /></td></tr>
            <tr><td><asp:Label ID="LabelOfficeFax" runat="server" Text="Office fax" /></td><td><asp:TextBox ID="TextBoxOfficeFax" runat="server" /></td></tr>
            <tr><td><asp:Label ID="LabelOfficeAddr" runat="server" Text="Office address" /></td><td><asp:TextBox ID="TextBoxOfficeAddr" runat="server" /></td></tr>
            <tr><td><asp:Label ID="LabelHomePhone" runat="server" Text="Home phone" /></td><td><asp:TextBox ID="TextBoxHomePhone" runat="server" /></td></tr>
            <tr><td><asp:Label ID="LabelHomeAddr" runat="server" Text="Home address" /></td><td><asp:TextBox ID="TextBoxHomeAddr" runat="server" /></td></tr>
            <tr><td><asp:Label ID="LabelUserID" runat="server" Text="Login ID" /></td>
              <td><asp:TextBox ID="TextBoxUserID" runat="server" ReadOnly="true" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidatorUserID" runat="server" ControlToValidate="TextBoxUserID"
                    ValidationExpression="[A-Za-z0-9_.\-]+" Text="*" Display="Dynamic" /></td></tr>
            <tr><td><asp:Label ID="LabelNWCode" runat="server" Text="Voice networking code" /></td>
              <td><asp:DropDownList ID="DropDownListNWCode" runat="server" AppendDataBoundItems="true">
                <asp:ListItem Value="9999999" Text="-" />
              </asp:DropDownList></td></tr>
          </table>
          <asp:Button ID="ButtonPanelAdd_Save2" runat="server" Text="Save" OnClick="ButtonSave_Click" />
          <asp:Button ID="ButtonPanelAdd_Clear2" runat="server" Text="Clear" OnClick="ButtonPanelAdd_Clear_Click" CausesValidation="false" />
        </Content>
      </cc1:AccordionPane>
      <cc1:AccordionPane ID="AccordionPane3" runat="server">
        <Header><b>Password</b></Header>
        <Content>
          <table>
            <tr><td><asp:Label ID="LabelCurrentPassword" runat="server" Text="Current password" /></td><td><asp:TextBox ID="TextBoxCurrentPassword" runat="server" TextMode="Password" /></td></tr>
            <tr><td><asp:Label ID="LabelNewPassword" runat="server" Text="New password" /></td>
              <td><asp:TextBox ID="TextBoxNewPassword" runat="server" TextMode="Password" />
                <cc1:PasswordStrength ID="PasswordStrength1" runat="server" TargetControlID="TextBoxNewPassword" PreferredPasswordLength="8"
                    MinimumNumericCharacters="1" /><br />
                <asp:Label ID="LabelNewPasswordHelp" runat="server" /></td></tr>
            <tr><td><asp:Label ID="LabelConfirmPassword" runat="server" Text="Confirm password" /></td><td><asp:TextBox ID="TextBoxConfirmPassword" runat="server" TextMode="Password" /></td></tr>
          </table>
          <asp:Button ID="ButtonSavePassword" runat="server" Text="Save" OnClick="ButtonSavePassword_Click" CausesValidation="false" />
          <asp:Button ID="ButtonClearPassword" runat="server" Text="Clear" OnClick="ButtonClearPassword_Click" CausesValidation="false" />
        </Content>
      </cc1:AccordionPane>
    </Panes>
  </cc1:Accordion>
</form>
</body>
</html>
