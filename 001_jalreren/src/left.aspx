<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Register TagPrefix="nav" TagName="XMLNavTreeMenu" Src="~/NavTreeMenu/XMLNavTreeMenu.ascx" %>
<!DOCTYPE html>
<html>
<head><title>Menu</title></head>
<body>
<form id="Form1" runat="server">
  <nav:XMLNavTreeMenu ID="NavTreeMenu1" runat="server" starting_type="Expand" />
</form>
</body>
</html>
