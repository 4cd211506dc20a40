<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.m4_Holiday" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>Holiday</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" CausesValidation="false" />
    <asp:Button ID="ButtonEdit" runat="server" OnClick="ButtonEdit_Click" CausesValidation="false" />
    <asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" CausesValidation="false" />
    <cc1:ConfirmButtonExtender ID="ConfirmButtonExtenderDelete" runat="server" TargetControlID="ButtonDelete" />
    <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" CausesValidation="false" />
  </p>
  <asp:Panel ID="PanelConfirm" runat="server" Visible="false">
    <asp:Label ID="LabelConfirm" runat="server" />
    <asp:Panel ID="Panel4" runat="server">
      <asp:Button ID="ButtonConfirmOK" runat="server" OnClick="ButtonConfirmOK_Click" CausesValidation="false" />
      <asp:Button ID="ButtonConfirmCancel" runat="server" OnClick="ButtonConfirmCancel_Click" CausesValidation="false" />
    </asp:Panel>
  </asp:Panel>
  <p><asp:Label ID="Labela4_2" runat="server" /></p>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="cmoInfo" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="memorial_date" HeaderText="Date" />
      <asp:BoundColumn DataField="description" HeaderText="Holiday" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" />
  <asp:Panel ID="PanelAdd" runat="server" Visible="false">
    <p><asp:Label ID="Labela3_2" runat="server" /></p>
    <asp:Calendar ID="Calendar1" runat="server" OnSelectionChanged="Calendar1_SelectionChanged" />
    <table>
      <tr><td><asp:Label ID="Labela1" runat="server" /></td><td></td></tr>
      <tr>
        <td><asp:Label ID="LabelDate" runat="server" /></td>
        <td><asp:TextBox ID="TextBoxDate" runat="server" />
          <asp:RequiredFieldValidator ID="RequiredFieldValidatorDate" runat="server" ControlToValidate="TextBoxDate" Text="*" />
          <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBoxDate" Text="*"
            ValidationExpression="(0[1-9]|1[0-2])-(0[1-9]|[12][0-9]|3[01])" /></td>
      </tr>
      <tr><td><asp:Label ID="Labela2_2" runat="server" /></td><td></td></tr>
      <tr>
        <td><asp:Label ID="LabelHoliday" runat="server" /></td>
        <td><asp:TextBox ID="TextBoxHoliday" runat="server" />
          <asp:RequiredFieldValidator ID="RequiredFieldValidatorHoliday" runat="server" ControlToValidate="TextBoxHoliday" Text="*" /></td>
      </tr>
    </table>
    <asp:Label ID="LabelSeqNo" runat="server" Visible="false" />
    <asp:Label ID="LabelTempForType" runat="server" Visible="false" />
    <asp:Panel ID="Panel3" runat="server">
      <asp:Button ID="ButtonPanelAdd_Add" runat="server" OnClick="ButtonPanelAdd_Add_Click" />
      <asp:Button ID="ButtonPanelAdd_Clear" runat="server" OnClick="ButtonPanelAdd_Clear_Click" CausesValidation="false" />
      <asp:Button ID="ButtonPanelAdd_Cancel" runat="server" OnClick="ButtonPanelAdd_Cancel_Click" CausesValidation="false" />
      <asp:LinkButton ID="btnClose" runat="server" Visible="false" />
    </asp:Panel>
    <asp:Label ID="LabelAddAndEditPanelInfo" runat="server" ForeColor="Red" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
  </asp:Panel>
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
  <asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
