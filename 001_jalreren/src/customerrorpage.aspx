<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.customerrorpage" %>
<!DOCTYPE html>
<html>
<head><title>Error</title></head>
<body>
<form id="form1" runat="server">
  <p><asp:Label ID="LabelInfo" runat="server" /></p>
  <asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
</form>
</body>
</html>
