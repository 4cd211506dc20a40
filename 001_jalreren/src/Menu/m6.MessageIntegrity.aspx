<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.m6_MessageIntegrity" %>
<!DOCTYPE html>
<html>
<head><title>Message Integrity</title></head>
<body>
<form id="Form1" runat="server">
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" />
  </p>
  <table>
    <tr><td colspan="2"><asp:Label ID="LabelSubTitle1" runat="server" /></td></tr>
    <tr>
      <td><asp:Label ID="LabelTitle1" runat="server" /></td>
      <td><asp:RadioButton ID="RadioButtonAuthen1" runat="server" GroupName="Authen" OnCheckedChanged="RadioButtonAuthen1_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonAuthen2" runat="server" GroupName="Authen" OnCheckedChanged="RadioButtonAuthen2_CheckedChanged" /></td>
    </tr>
    <tr><td colspan="2"><asp:Label ID="LabelSubTitle2" runat="server" /></td></tr>
    <tr>
      <td><asp:Label ID="LabelTitle2" runat="server" /></td>
      <td><asp:RadioButton ID="RadioButtonEnc1" runat="server" GroupName="Enc" OnCheckedChanged="RadioButtonEnc1_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonEnc2" runat="server" GroupName="Enc" OnCheckedChanged="RadioButtonEnc2_CheckedChanged" /></td>
    </tr>
  </table>
  <p><asp:Button ID="ButtonUpdate" runat="server" OnClick="ButtonUpdate_Click" /></p>
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
