<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m21_2_Organization" %>
<!DOCTYPE html>
<html>
<head><title>Organization</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:Image ID="Image1" runat="server" Visible="false" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr><td valign="top"><asp:Label ID="LabelTitle1" runat="server" /><br />
          <asp:ListBox ID="ListBoxSelectedGroup" runat="server" Rows="8" /></td>
        <td valign="top"><asp:TreeView ID="TreeView1" runat="server" ShowLines="true" PopulateNodesFromClient="false"
              OnTreeNodePopulate="TreeView1_TreeNodePopulate" /></td></tr>
  </table>
  <p><asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click" />
     <asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" /></p>
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
