<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m21_Organization" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head><title>Organization</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:Image ID="Image1" runat="server" Visible="false" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p><asp:Button ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
     <asp:Button ID="ButtonRename" runat="server" OnClick="ButtonRename_Click" />
     <asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" />
     <asp:Button ID="ButtonMove" runat="server" OnClick="ButtonMove_Click" />
     <asp:Button ID="ButtonExtract" runat="server" OnClick="ButtonExtract_Click" />
     <asp:Button ID="Button1" runat="server" Visible="false" OnClick="Button1_Click" /></p>
  <cc1:ConfirmButtonExtender ID="ConfirmButtonExtenderDelete" runat="server" TargetControlID="ButtonDelete" />
  <cc1:ConfirmButtonExtender ID="ConfirmButtonExtenderExtract" runat="server" TargetControlID="ButtonExtract" />
  <asp:TreeView ID="TreeView1" runat="server" ShowCheckBoxes="All" ShowLines="true" PopulateNodesFromClient="false"
      OnTreeNodePopulate="TreeView1_TreeNodePopulate" OnSelectedNodeChanged="TreeView1_SelectedNodeChanged" />
</form>
</body>
</html>
