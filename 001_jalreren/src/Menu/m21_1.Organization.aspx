<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m21_1_Organization" %>
<!DOCTYPE html>
<html>
<head><title>Organization</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:Image ID="Image1" runat="server" Visible="false" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr><td><asp:Label ID="LabelParentName" runat="server" /></td>
        <td><asp:TextBox ID="TextBoxGroupName" runat="server" /></td></tr>
  </table>
  <asp:Panel ID="PanelAdd" runat="server">
    <table>
      <tr><td></td><td><asp:TextBox ID="TextBoxAdd1" runat="server" /></td></tr>
      <tr><td></td><td><asp:TextBox ID="TextBoxAdd2" runat="server" /></td></tr>
      <tr><td></td><td><asp:TextBox ID="TextBoxAdd3" runat="server" /></td></tr>
      <tr><td></td><td><asp:TextBox ID="TextBoxAdd4" runat="server" /></td></tr>
      <tr><td></td><td><asp:TextBox ID="TextBoxAdd5" runat="server" /></td></tr>
      <tr><td></td><td><asp:TextBox ID="TextBoxAdd6" runat="server" /></td></tr>
      <tr><td></td><td><asp:TextBox ID="TextBoxAdd7" runat="server" /></td></tr>
      <tr><td></td><td><asp:TextBox ID="TextBoxAdd8" runat="server" /></td></tr>
      <tr><td></td><td><asp:TextBox ID="TextBoxAdd9" runat="server" /></td></tr>
    </table>
  </asp:Panel>
  <p><asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" />
     <asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" /></p>
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
