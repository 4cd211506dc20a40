<%@ Page Language="C#" AutoEventWireup="false" Inherits="jalreren.WebForm1" %>
<!DOCTYPE html>
<html>
<head><title>WebForm1</title></head>
<body>
<form id="Form1" runat="server">
</form>
</body>
</html>
