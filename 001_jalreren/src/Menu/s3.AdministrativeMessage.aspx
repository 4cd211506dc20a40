<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.s3_AdministrativeMessage" %>
<!DOCTYPE html>
<html>
<head><title>Administrative Message</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:Timer ID="Timer1" runat="server" Interval="3000" Enabled="false" OnTick="Timer1_Tick" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr><td><asp:Label ID="LabelSubject" runat="server" /></td><td><asp:TextBox ID="TextBoxSubject" runat="server" Columns="60" /></td></tr>
    <tr><td><asp:Label ID="LabelDestination" runat="server" /></td>
      <td><asp:RadioButton ID="RadioButtonDest1" runat="server" GroupName="Destination" Checked="true" />
        <asp:RadioButton ID="RadioButtonDest2" runat="server" GroupName="Destination" /></td></tr>
    <tr><td><asp:Label ID="LabelContents" runat="server" /></td><td><asp:TextBox ID="TextBoxContents" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
    <tr><td></td><td><asp:Label ID="LabelMaxInfo" runat="server" /></td></tr>
  </table>
  <asp:Button ID="ButtonWrite" runat="server" OnClick="ButtonSend_Click" />
  <asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
