<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m19_ICRTime" %>
<!DOCTYPE html>
<html>
<head><title>ICR time</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:Image ID="Image1" runat="server" Visible="false" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr><th><asp:Label ID="LabelSubTitle1" runat="server" /></th><th><asp:Label ID="LabelSubTitle2" runat="server" /></th></tr>
    <tr><td><asp:Label ID="Label101" runat="server" /></td>
        <td><asp:TextBox ID="TextBox1" runat="server" MaxLength="5" Columns="5" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" Text="*" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBox1" Text="*" ValidationExpression="[0-2]\d:[0-5]\d" /></td></tr>
    <tr><td><asp:Label ID="Label102" runat="server" /></td>
        <td><asp:TextBox ID="TextBox2" runat="server" MaxLength="5" Columns="5" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" Text="*" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="TextBox2" Text="*" ValidationExpression="[0-2]\d:[0-5]\d" /></td></tr>
    <tr><td><asp:Label ID="Label105" runat="server" /></td>
        <td><asp:CheckBox ID="CheckBox1" runat="server" /> <asp:CheckBox ID="CheckBox2" runat="server" />
            <asp:CheckBox ID="CheckBox3" runat="server" /> <asp:CheckBox ID="CheckBox4" runat="server" />
            <asp:CheckBox ID="CheckBox5" runat="server" /> <asp:CheckBox ID="CheckBox6" runat="server" />
            <asp:CheckBox ID="CheckBox7" runat="server" />
            <asp:TextBox ID="TextBox5" runat="server" Visible="false" /></td></tr>
  </table>
  <p><asp:Label ID="LabelEx1" runat="server" /></p>
  <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
  <p><asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
     <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" CausesValidation="false" /></p>
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
