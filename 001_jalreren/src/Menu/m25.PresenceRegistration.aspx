<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m25_AutoPresenceRegistration" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>Presence Registration</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr>
      <td><asp:DropDownList ID="DropDownListUserType" runat="server" OnSelectedIndexChanged="DropDownListUserType_SelectedIndexChanged" /></td>
      <td><asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" />
        <cc1:ConfirmButtonExtender ID="ConfirmButtonExtenderDelete" runat="server" TargetControlID="ButtonDelete" /></td>
      <td><asp:DropDownList ID="DropDownListSearch" runat="server" OnSelectedIndexChanged="DropDownListSearch_SelectedIndexChanged" /></td>
      <td><asp:TextBox ID="TextBoxSearch" runat="server" /></td>
      <td><asp:Button ID="ButtonSearch" runat="server" OnClick="ButtonSearch_Click" /></td>
      <td><asp:Button ID="ButtonReload" runat="server" OnClick="ButtonReload_Click" /></td>
    </tr>
  </table>
  <p><asp:Label ID="LabelUserCount" runat="server" /></p>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowSorting="true" CellPadding="3"
      OnItemCreated="DataGrid1_ItemCreated" OnSelectedIndexChanged="DataGrid1_SelectedIndexChanged">
    <Columns>
      <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="cmoInfo" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="user_id" SortExpression="user_id" HeaderText="Login ID" />
      <asp:BoundColumn DataField="first_name" SortExpression="first_name" HeaderText="Name" />
      <asp:BoundColumn DataField="presence_entry_count" SortExpression="presence_entry_count" HeaderText="Presence entries" />
      <asp:BoundColumn DataField="presence_count" SortExpression="presence_count" HeaderText="Private members" />
      <asp:TemplateColumn HeaderText="Allow visible"><ItemTemplate><asp:Button ID="ButtonExecution" runat="server" CommandName="AllowUserToVisible" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="user_key" Visible="false" />
    </Columns>
  </asp:DataGrid>
  <asp:CheckBox ID="CheckBoxAll" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBoxAll_CheckedChanged" />
  <tn:PagingHelper ID="PagingHelper1" runat="server" />
  <p><asp:Label ID="LabelInfo" runat="server" /> <asp:Label ID="LabelInfo2" runat="server" /></p>
  <asp:Label ID="LabelTempForType" runat="server" Visible="false" />
  <asp:Label ID="LabelTempForSort" runat="server" Visible="false" />
  <asp:Label ID="LabelName" runat="server" /> <asp:Label ID="LabelKey" runat="server" /> <asp:Label ID="LabelUserID" runat="server" />
  <asp:Panel ID="PanelResult" runat="server" Visible="false">
    <asp:TextBox ID="TextBoxResult" runat="server" TextMode="MultiLine" Rows="8" Columns="60" OnTextChanged="TextBoxResult_TextChanged" />
    <asp:Button ID="ButtonResult" runat="server" OnClick="ButtonResult_Click" />
  </asp:Panel>
  <asp:Panel ID="PanelConfirm" runat="server" Visible="false">
    <asp:Label ID="LabelConfirm" runat="server" /> <asp:Label ID="Label1" runat="server" />
    <asp:Button ID="ButtonConfirmOK" runat="server" OnClick="ButtonConfirmOK_Click" />
    <asp:Button ID="ButtonConfirmCancel" runat="server" OnClick="ButtonConfirmCancel_Click" />
  </asp:Panel>
</form>
</body>
</html>
