<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.FormSelectUser" %>
<!DOCTYPE html>
<html>
<head><title>Select User</title></head>
<body>
<form id="form1" runat="server">
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
</form>
</body>
</html>
