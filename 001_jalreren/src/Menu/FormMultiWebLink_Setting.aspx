<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.FormMultiWebLink_Setting" %>
<!DOCTYPE html>
<html>
<head><title>Multi Web Link setting</title></head>
<body>
<form id="form1" runat="server">
  <h3><asp:Label ID="titleLabel" runat="server" Text="Multi Web Link" /></h3>
  <hr id="ht_top" runat="server" />
  <asp:Panel ID="Panel_hyperlinklists" runat="server" />
  <hr id="ht_bottom" runat="server" />
  <p><asp:Button ID="ButtonSave" runat="server" Text="Save" OnClick="ButtonSave_Click" />
     <asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" /></p>
  <asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
