<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.m15_SendNoticeMessage" %>
<!DOCTYPE html>
<html>
<head><title>Send Notice Message</title></head>
<body>
<form id="Form1" runat="server">
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr>
      <td><asp:Label ID="LabelTitle1" runat="server" /></td>
      <td><asp:TextBox ID="TextBoxSubject" runat="server" Columns="60" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxSubject" Text="*" /></td>
    </tr>
    <tr>
      <td><asp:Label ID="LabelTitle2" runat="server" /></td>
      <td><asp:TextBox ID="TextBoxContents" runat="server" TextMode="MultiLine" Rows="8" Columns="60" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxContents" Text="*" /></td>
    </tr>
  </table>
  <p><asp:Button ID="ButtonSend" runat="server" OnClick="ButtonSend_Click" /></p>
  <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
