<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m24_2_MultiWebLink" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Multi Web Link Parameter</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <asp:Label ID="Label_Title" runat="server" Visible="false" />
  <table>
    <tr><td><asp:Label ID="LabelParamName" runat="server" /></td>
      <td><asp:TextBox ID="TextBoxParamName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidatorParamName" runat="server" ControlToValidate="TextBoxParamName" Text="*" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBoxParamName" ValidationExpression="[A-Za-z0-9_]+" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="LabelParamType" runat="server" /></td>
      <td><asp:DropDownList ID="DropDownListParamType" runat="server">
        <asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" />
        <asp:ListItem Value="6" /><asp:ListItem Value="7" /><asp:ListItem Value="8" /><asp:ListItem Value="9" />
      </asp:DropDownList></td></tr>
  </table>
  <p>
    <asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" />
    <asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" CausesValidation="false" />
  </p>
</form>
</body>
</html>
