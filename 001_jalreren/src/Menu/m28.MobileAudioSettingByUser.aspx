<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m28_MobileAudioSettingByUser" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Mobile Audio Setting by User</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p><asp:Label ID="LabelCaution" runat="server" /></p>
  <table>
    <tr>
      <td><asp:RadioButton ID="RadioButtonAllUser" runat="server" GroupName="UserSelect" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButtonAllUser_CheckedChanged" /></td>
      <td><asp:RadioButton ID="RadioButtonSelectUser" runat="server" GroupName="UserSelect" AutoPostBack="true" OnCheckedChanged="RadioButtonSelectUser_CheckedChanged" /></td>
      <td><asp:TextBox ID="TextBoxUser" runat="server" Enabled="false" /></td>
      <td><asp:Button ID="ButtonSearch" runat="server" Enabled="false" OnClick="ButtonSearch_Click" /></td>
      <td><asp:Button ID="ButtonQuery" runat="server" OnClick="ButtonQuery_Click" /></td>
      <td><asp:Button ID="ButtonRefresh" runat="server" OnClick="ButtonRefresh_Click1" /></td>
    </tr>
  </table>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" AllowSorting="true"
      OnPageIndexChanged="DataGrid1_PageIndexChanged" OnSortCommand="DataGrid1_SortCommand" OnItemCreated="DataGrid1_ItemCreated"
      OnSelectedIndexChanged="DataGrid1_SelectedIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:BoundColumn DataField="client_key" HeaderText="Key" />
      <asp:BoundColumn DataField="user_id" SortExpression="user_id" />
      <asp:BoundColumn DataField="first_name" SortExpression="first_name" />
      <asp:BoundColumn DataField="audio_setting_mode" SortExpression="audio_setting_mode" />
      <asp:TemplateColumn>
        <ItemTemplate><asp:Button ID="ButtonEdit" runat="server" CommandName="Edit" /></ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <asp:Label ID="LabelInfo" runat="server" />
  <asp:Label ID="LabelTempForSort" runat="server" Visible="false" />
</form>
</body>
</html>
