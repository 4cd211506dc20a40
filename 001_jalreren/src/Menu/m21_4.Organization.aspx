<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m21_4_Organization" %>
<!DOCTYPE html>
<html>
<head><title>Organization</title></head>
<body>
<form id="form1" runat="server">
  <asp:Image ID="Image1" runat="server" Visible="false" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <asp:TreeView ID="TreeView1" runat="server" ShowLines="true" PopulateNodesFromClient="false"
      OnTreeNodePopulate="TreeView1_TreeNodePopulate" OnSelectedNodeChanged="TreeView1_SelectedNodeChanged"
      OnTreeNodeCheckChanged="tvwChecked" />
  <p><asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" />
     <asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" /></p>
</form>
</body>
</html>
