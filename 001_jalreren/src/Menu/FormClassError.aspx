<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.FormClassError" %>
<!DOCTYPE html>
<html>
<head><title>No permission</title></head>
<body>
<form id="Form1" runat="server">
  <p><asp:Label ID="LabelInfo" runat="server" /></p>
</form>
</body>
</html>
