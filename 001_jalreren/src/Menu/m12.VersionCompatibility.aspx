<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.m12_VersionCompatibility" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>Version Compatibility</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" CausesValidation="false" />
    <asp:Button ID="ButtonEdit" runat="server" OnClick="ButtonEdit_Click" CausesValidation="false" />
    <asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" CausesValidation="false" />
    <cc1:ConfirmButtonExtender ID="ConfirmButtonExtenderDelete" runat="server" TargetControlID="ButtonDelete" />
    <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" CausesValidation="false" />
    <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" CausesValidation="false" />
  </p>
  <asp:Panel ID="PanelConfirm" runat="server" Visible="false">
    <asp:Label ID="LabelConfirm" runat="server" />
    <asp:Panel ID="Panel4" runat="server">
      <asp:Button ID="ButtonConfirmOK" runat="server" OnClick="ButtonConfirmOK_Click" CausesValidation="false" />
      <asp:Button ID="ButtonConfirmCancel" runat="server" OnClick="ButtonConfirmCancel_Click" CausesValidation="false" />
    </asp:Panel>
  </asp:Panel>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
    OnPageIndexChanged="DataGrid1_PageIndexChanged1" OnSelectedIndexChanged="DataGrid1_SelectedIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="cmoInfo" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="client_version" HeaderText="Client version" />
      <asp:BoundColumn DataField="read_only" Visible="false" />
      <asp:BoundColumn DataField="device_type" HeaderText="Device type" />
      <asp:TemplateColumn HeaderText="Compatibility"><ItemTemplate>
        <asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Eval("compatibility") %>'>
          <asp:ListItem Value="1">Yes</asp:ListItem>
          <asp:ListItem Value="0">No</asp:ListItem>
        </asp:RadioButtonList>
      </ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="version_key" Visible="false" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" />
  <asp:Panel ID="PanelAdd" runat="server" Visible="false">
    <table>
      <tr>
        <td><asp:Label ID="LabelVersion" runat="server" /></td>
        <td><asp:TextBox ID="TextBoxVersion" runat="server" />
          <asp:RequiredFieldValidator ID="RequiredFieldValidatorSystemName" runat="server" ControlToValidate="TextBoxVersion" Text="*" /></td>
      </tr>
      <tr>
        <td><asp:Label ID="LabelDeviceType" runat="server" /></td>
        <td><asp:RadioButtonList ID="RadioButtonListDeviceType" runat="server" RepeatDirection="Horizontal">
          <asp:ListItem Value="1">PC</asp:ListItem>
          <asp:ListItem Value="2">Windows Mobile</asp:ListItem>
          <asp:ListItem Value="3">Android</asp:ListItem>
        </asp:RadioButtonList></td>
      </tr>
    </table>
    <asp:Label ID="LabelSystemKey" runat="server" Visible="false" />
    <asp:Label ID="LabelTempForType" runat="server" Visible="false" />
    <asp:Panel ID="Panel3" runat="server">
      <asp:Button ID="ButtonPanelAdd_Add" runat="server" OnClick="ButtonPanelAdd_Add_Click" />
      <asp:Button ID="ButtonPanelAdd_Clear" runat="server" OnClick="ButtonPanelAdd_Clear_Click" CausesValidation="false" />
      <asp:Button ID="ButtonPanelAdd_Cancel" runat="server" OnClick="ButtonPanelAdd_Cancel_Click" CausesValidation="false" />
    </asp:Panel>
    <asp:Label ID="LabelAddAndEditPanelInfo" runat="server" ForeColor="Red" />
  </asp:Panel>
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
  <asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
