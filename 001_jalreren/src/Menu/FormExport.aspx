<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.FormExport" %>
<!DOCTYPE html>
<html>
<head><title>Export</title></head>
<body>
<form id="Form1" runat="server">
  <p><asp:Label ID="LabelTitle1" runat="server" /></p>
  <p><asp:HyperLink ID="HyperLink1" runat="server" /></p>
</form>
</body>
</html>
