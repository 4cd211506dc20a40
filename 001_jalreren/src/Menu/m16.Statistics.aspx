<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.m16_Statistics" %>
<!DOCTYPE html>
<html>
<head><title>Statistics</title></head>
<body>
<form id="Form1" runat="server">
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
</form>
</body>
</html>
