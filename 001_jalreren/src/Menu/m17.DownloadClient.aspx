<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.DownloadClientForm" %>
<!DOCTYPE html>
<html>
<head><title>Download Client</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p><asp:Label ID="LabelSubTitle" runat="server" /></p>
  <table>
    <tr>
      <td><asp:Label ID="LabelTitle1" runat="server" /></td>
      <td><asp:TextBox ID="TextBoxInstallNotes" runat="server" TextMode="MultiLine" Rows="6" Columns="70" ReadOnly="true" /></td>
    </tr>
    <tr>
      <td><asp:Label ID="LabelTitle2" runat="server" /></td>
      <td><asp:TextBox ID="TextBoxRecentChanges" runat="server" TextMode="MultiLine" Rows="6" Columns="70" ReadOnly="true" /></td>
    </tr>
    <tr>
      <td><asp:Label ID="LabelTitle3" runat="server" /></td>
      <td><asp:Button ID="ButtonDownload" runat="server" OnClick="ButtonLogin_Click" /></td>
    </tr>
    <tr>
      <td><asp:Label ID="LabelTitle4" runat="server" /></td>
      <td><asp:Button ID="ButtonLicenseDownload" runat="server" /></td>
    </tr>
  </table>
</form>
</body>
</html>
