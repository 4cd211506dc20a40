<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.FormClientDownLoad" %>
<!DOCTYPE html>
<html>
<head><title>Client download</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:Image ID="Image1" runat="server" Visible="false" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" Text="Client Download" /></h3>
  <table>
    <tr><td colspan="2"><b><asp:Label ID="LabelSubTitle" runat="server" /></b></td></tr>
    <tr><td><asp:Label ID="LabelTitle1" runat="server" /></td>
        <td><asp:Button ID="ButtonWindowsPC" runat="server" Text="Windows PC" OnClick="ButtonWindowsPC_Click" /></td></tr>
    <tr><td colspan="2"><asp:TextBox ID="TextBoxInstallNotes" runat="server" TextMode="MultiLine" Rows="4" Columns="80" ReadOnly="true" /></td></tr>
    <tr><td colspan="2"><b><asp:Label ID="Label1" runat="server" /></b></td></tr>
    <tr><td><asp:Label ID="LabelTitle3" runat="server" /></td>
        <td><asp:Button ID="ButtonWindowsMobile" runat="server" Text="Windows Mobile" OnClick="ButtonWindowsMobile_Click" /></td></tr>
    <tr><td colspan="2"><asp:TextBox ID="TextBoxRecentChanges" runat="server" TextMode="MultiLine" Rows="4" Columns="80" ReadOnly="true" /></td></tr>
    <tr><td colspan="2"><b><asp:Label ID="Label2" runat="server" /></b></td></tr>
    <tr><td><asp:Label ID="LabelTitle4" runat="server" /></td>
        <td><asp:Button ID="ButtonAndroidMobile" runat="server" Text="Android" OnClick="ButtonAndroidMobile_Click" /></td></tr>
    <tr><td colspan="2"><asp:TextBox ID="TextBoxRecentChangeForAndroid" runat="server" TextMode="MultiLine" Rows="4" Columns="80" ReadOnly="true" /></td></tr>
    <tr><td colspan="2"><b><asp:Label ID="Label3" runat="server" /></b></td></tr>
    <tr><td><asp:Label ID="LabelTitle5" runat="server" /></td>
        <td><asp:Button ID="ButtonOutlookAddin" runat="server" Text="Outlook add-in" OnClick="ButtonOutlookAddin_Click" /></td></tr>
    <tr><td colspan="2"><asp:TextBox ID="TextBoxOutlookAddIn" runat="server" TextMode="MultiLine" Rows="4" Columns="80" ReadOnly="true" /></td></tr>
    <tr><td colspan="2"><b><asp:Label ID="Label4" runat="server" Text="Jabra PC Suite" /></b></td></tr>
    <tr><td><asp:Label ID="LabelTitle6" runat="server" /></td>
        <td><asp:Button ID="ButtonJabraPCSuite" runat="server" Text="Jabra PC Suite" OnClick="ButtonJabraPCSuite_Click" /></td></tr>
    <tr><td colspan="2"><asp:TextBox ID="TextBoxJabraPCSuite" runat="server" TextMode="MultiLine" Rows="4" Columns="80" ReadOnly="true" /></td></tr>
    <tr><td colspan="2"><b><asp:Label ID="LabelPlantronics" runat="server" Text="Plantronics" /></b></td></tr>
    <tr><td><asp:Label ID="LabelTitle7" runat="server" /></td>
        <td><asp:Button ID="ButtonPlantronics" runat="server" Text="Plantronics" OnClick="ButtonPlantronics_Click" /></td></tr>
    <tr><td colspan="2"><asp:TextBox ID="TextBoxPlantronics" runat="server" TextMode="MultiLine" Rows="4" Columns="80" ReadOnly="true" /></td></tr>
  </table>
</form>
</body>
</html>
