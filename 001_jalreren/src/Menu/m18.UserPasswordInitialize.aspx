<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m18_UserPasswordInitialize" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>User password initialize</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:Image ID="Image1" runat="server" Visible="false" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr>
      <td><asp:DropDownList ID="DropDownListSearch" runat="server" /></td>
      <td><asp:TextBox ID="TextBoxSearch" runat="server" /><asp:TextBox ID="TextBoxSearch_" runat="server" Visible="false" /></td>
      <td><asp:Button ID="ButtonSearch" runat="server" OnClick="ButtonSearch_Click" /></td>
      <td><asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" /></td>
      <td><asp:Button ID="ButtonInitial" runat="server" Visible="false" OnClick="ButtonInitial_Click" />
          <asp:Button ID="ButtonEncrypt" runat="server" OnClick="ButtonEncrypt_Click" /></td>
    </tr>
  </table>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnItemCreated="DataGrid_ItemCreated">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn />
      <asp:BoundColumn DataField="user_id" />
      <asp:BoundColumn DataField="first_name" />
      <asp:TemplateColumn>
        <ItemTemplate><asp:Button ID="ButtonUserInitial" runat="server" CommandName="PasswordInitial" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="user_key" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" />
  <asp:Label ID="LabelInfo" runat="server" />
  <asp:Label ID="Label1" runat="server" Visible="false" />
  <asp:Label ID="Label2" runat="server" Visible="false" />
  <asp:Panel ID="PanelConfirm" runat="server" Visible="false">
    <asp:Panel ID="Panel4" runat="server">
      <asp:Label ID="LabelConfirm" runat="server" /> <asp:Literal ID="LiteralUserName" runat="server" />
    </asp:Panel>
    <asp:Button ID="ButtonConfirmOK" runat="server" OnClick="ButtonConfirmOK_Click" />
    <asp:Button ID="ButtonConfirmCancel" runat="server" OnClick="ButtonConfirmCancel_Click" />
  </asp:Panel>
</form>
</body>
</html>
