<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m29_MobileAudioSettingByPhoneModel" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Mobile Audio Setting by Phone Model</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr>
      <td><asp:RadioButton ID="RadioButtonAllModels" runat="server" GroupName="ModelSelect" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButtonAllUser_CheckedChanged" /></td>
      <td><asp:RadioButton ID="RadioButtonSelectModel" runat="server" GroupName="ModelSelect" AutoPostBack="true" OnCheckedChanged="RadioButtonSelectUser_CheckedChanged" /></td>
      <td><asp:TextBox ID="TextBoxUser" runat="server" Enabled="false" /></td>
      <td><asp:Button ID="ButtonSearch" runat="server" Enabled="false" OnClick="ButtonSearch_Click" /></td>
      <td><asp:Button ID="ButtonQuery" runat="server" OnClick="ButtonQuery_Click" /></td>
      <td><asp:Button ID="ButtonRefresh" runat="server" OnClick="ButtonRefresh_Click1" /></td>
    </tr>
  </table>
  <p>
    <asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" />
    <asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" />
    <asp:Button ID="ButtonDeleteAll" runat="server" OnClick="ButtonDeleteAll_Click" />
    <asp:CheckBox ID="CheckBoxAll" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBoxAll_CheckedChanged" />
  </p>
  <asp:Panel ID="PanelConfirm" runat="server" Visible="false">
    <asp:Label ID="LabelConfirm" runat="server" /><asp:Label ID="Label1" runat="server" />
    <asp:Button ID="ButtonConfirmOK" runat="server" Text="OK" OnClick="ButtonConfirmOK_Click" />
    <asp:Button ID="ButtonConfirmCancel" runat="server" Text="Cancel" OnClick="ButtonConfirmCancel_Click" />
  </asp:Panel>
  <asp:Panel ID="PanelResult" runat="server" Visible="false">
    <asp:TextBox ID="TextBoxResult" runat="server" TextMode="MultiLine" ReadOnly="true" OnTextChanged="TextBoxResult_TextChanged" />
    <asp:Button ID="ButtonResult" runat="server" Text="OK" OnClick="ButtonResult_Click" />
  </asp:Panel>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" AllowSorting="true"
      OnPageIndexChanged="DataGrid1_PageIndexChanged" OnSortCommand="DataGrid1_SortCommand" OnItemCreated="DataGrid1_ItemCreated"
      OnSelectedIndexChanged="DataGrid1_SelectedIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn>
        <ItemTemplate><asp:CheckBox ID="cmoInfo" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="model_name" SortExpression="model_name" />
      <asp:BoundColumn DataField="model_description" SortExpression="model_description" />
      <asp:TemplateColumn>
        <ItemTemplate><asp:Button ID="ButtonEdit" runat="server" CommandName="Edit" /></ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <asp:Label ID="LabelInfo" runat="server" />
  <asp:Label ID="LabelTempForSort" runat="server" Visible="false" />
  <asp:Label ID="LabelTempForType" runat="server" Visible="false" />
</form>
</body>
</html>
