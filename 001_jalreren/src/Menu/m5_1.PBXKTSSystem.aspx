<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m5_1_PBXKTSSystem" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>PBX / KTS Local Sites</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr><td><asp:Label ID="LabelParentSystemCategory" runat="server" /></td><td><asp:TextBox ID="TextBoxParentSystemCategory" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><asp:Label ID="LabelParentSiteName" runat="server" /></td><td><asp:TextBox ID="TextBoxParentSiteName" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><asp:Label ID="LabelParentIPAddress" runat="server" /></td><td><asp:TextBox ID="TextBoxParentIPAddress" runat="server" ReadOnly="true" /></td></tr>
  </table>
  <p>
    <asp:Button ID="ButtonAdd" runat="server" CausesValidation="false" OnClick="ButtonAdd_Click" />
    <asp:Button ID="ButtonEdit" runat="server" CausesValidation="false" OnClick="ButtonEdit_Click" />
    <asp:Button ID="ButtonDelete" runat="server" CausesValidation="false" OnClick="ButtonDelete_Click" />
    <cc1:ConfirmButtonExtender ID="ConfirmButtonExtenderDelete" runat="server" TargetControlID="ButtonDelete" />
    <asp:Button ID="ButtonRestore" runat="server" CausesValidation="false" />
  </p>
  <asp:Panel ID="Panel3" runat="server">
    <asp:Panel ID="PanelAdd" runat="server" Visible="false">
      <table>
        <tr><td><asp:Label ID="LabelSiteName" runat="server" /></td><td><asp:TextBox ID="TextBoxSiteName" runat="server" />
          <asp:RequiredFieldValidator ID="RequiredFieldValidatorSiteName" runat="server" ControlToValidate="TextBoxSiteName" Display="Dynamic" /></td></tr>
        <tr><td><asp:Label ID="LabelIPAddress" runat="server" /></td><td><asp:TextBox ID="TextBoxIPAddress" runat="server" />
          <asp:RequiredFieldValidator ID="RequiredFieldValidatorIPAddress" runat="server" ControlToValidate="TextBoxIPAddress" Display="Dynamic" />
          <asp:RegularExpressionValidator ID="RegularExpressionValidatorIPAddress" runat="server" ControlToValidate="TextBoxIPAddress" Display="Dynamic"
            ValidationExpression="((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)" /></td></tr>
        <tr><td><asp:Label ID="LabelIPAddress2" runat="server" /></td><td><asp:TextBox ID="TextBoxIPAddress2" runat="server" /></td></tr>
      </table>
      <asp:Button ID="ButtonPanelAdd_Add" runat="server" OnClick="ButtonPanelAdd_Add_Click" />
      <asp:Button ID="ButtonPanelAdd_Clear" runat="server" CausesValidation="false" OnClick="ButtonPanelAdd_Clear_Click" />
      <asp:Button ID="ButtonPanelAdd_Cancel" runat="server" CausesValidation="false" OnClick="ButtonPanelAdd_Cancel_Click" />
      <asp:Label ID="LabelAddAndEditPanelInfo" runat="server" />
    </asp:Panel>
  </asp:Panel>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
      OnPageIndexChanged="DataGrid1_PageIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn>
        <ItemTemplate><asp:CheckBox ID="cmoInfo" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="local_site_name" />
      <asp:BoundColumn DataField="local_ipv4_address" />
      <asp:BoundColumn DataField="firewall_ipv4_address" />
      <asp:BoundColumn DataField="local_system_key" Visible="false" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <asp:Label ID="LabelInfo" runat="server" />
  <asp:Label ID="LabelSystemKey" runat="server" Visible="false" />
  <asp:Label ID="LabelTempForType" runat="server" Visible="false" />
</form>
</body>
</html>
