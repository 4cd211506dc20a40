<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.m9_TimingOption" %>
<!DOCTYPE html>
<html>
<head><title>Timing Option</title></head>
<body>
<form id="Form1" runat="server">
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" CausesValidation="false" />
  </p>
  <table>
    <tr>
      <td><asp:Label ID="LabelTitle1" runat="server" /></td>
      <td><asp:TextBox ID="TextBox1" runat="server" /> msec
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBox1" Type="Integer" MinimumValue="0" MaximumValue="2147483647" Text="*" Display="Dynamic" /></td>
    </tr>
    <tr>
      <td><asp:Label ID="LabelTitle2" runat="server" /></td>
      <td><asp:TextBox ID="TextBox2" runat="server" /> msec
        <asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="TextBox2" Type="Integer" MinimumValue="0" MaximumValue="2147483647" Text="*" Display="Dynamic" /></td>
    </tr>
    <tr>
      <td><asp:Label ID="LabelTitle3" runat="server" /></td>
      <td><asp:TextBox ID="TextBox3" runat="server" /> msec
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox3" Text="*" Display="Dynamic" />
        <asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="TextBox3" Type="Integer" MinimumValue="0" MaximumValue="2147483647" Text="*" Display="Dynamic" /></td>
    </tr>
    <tr>
      <td><asp:Label ID="LabelTitle4" runat="server" /></td>
      <td><asp:TextBox ID="TextBox4" runat="server" /> msec
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBox4" Text="*" Display="Dynamic" />
        <asp:RangeValidator ID="RangeValidator4" runat="server" ControlToValidate="TextBox4" Type="Integer" MinimumValue="0" MaximumValue="2147483647" Text="*" Display="Dynamic" /></td>
    </tr>
    <tr>
      <td><asp:Label ID="LabelTitle5" runat="server" /></td>
      <td><asp:TextBox ID="TextBox5" runat="server" /> msec
        <asp:RangeValidator ID="RangeValidator5" runat="server" ControlToValidate="TextBox5" Type="Integer" MinimumValue="0" MaximumValue="2147483647" Text="*" Display="Dynamic" /></td>
    </tr>
    <tr>
      <td><asp:Label ID="LabelTitle6" runat="server" /></td>
      <td><asp:TextBox ID="TextBox6" runat="server" /> msec
        <asp:RangeValidator ID="RangeValidator6" runat="server" ControlToValidate="TextBox6" Type="Integer" MinimumValue="0" MaximumValue="2147483647" Text="*" Display="Dynamic" /></td>
    </tr>
  </table>
  <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
