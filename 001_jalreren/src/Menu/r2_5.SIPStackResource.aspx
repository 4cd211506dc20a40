<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.r2_5_SIPStackResource" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>SIP Stack Resources</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p><asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRefresh_Click" /></p>
  <asp:Table ID="Table1" runat="server" GridLines="Both" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
