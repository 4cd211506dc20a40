<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.FormMultiWebLink" %>
<!DOCTYPE html>
<html>
<head><title>Multi Web Link</title></head>
<body id="body1" runat="server">
<form id="form1" runat="server">
  <div id="Div1" runat="server">
    <asp:Image ID="titleImage" runat="server" /><br />
    <asp:Label ID="titleLabel" runat="server" />
  </div>
  <hr id="ht_top" runat="server" />
  <font id="para_font_top" runat="server"><p id="paragraph_top" runat="server"></p></font>
  <asp:Panel ID="Panel_hyperlinklists" runat="server" />
  <font id="para_font_bottom" runat="server"><p id="paragraph_bottom" runat="server"></p></font>
  <hr id="ht_bottom" runat="server" />
  <div id="Div2" runat="server">
    <asp:Image ID="bottomImage" runat="server" /><br />
    <asp:Label ID="bottomLabel" runat="server" />
  </div>
</form>
</body>
</html>
