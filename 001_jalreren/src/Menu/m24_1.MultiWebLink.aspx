<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m24_1_MultiWebLink" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head><title>Multi Web Link</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:Button ID="ButtonRestore" runat="server" CausesValidation="false" OnClick="ButtonRestore_Click" />
    <asp:Button ID="ButtonCancel" runat="server" CausesValidation="false" OnClick="ButtonCancel_Click" />
  </p>
  <table>
    <tr><td><asp:Label ID="LabelName" runat="server" /></td>
      <td><asp:TextBox ID="TextBoxName" runat="server" Columns="50" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidatorName" runat="server" ControlToValidate="TextBoxName" Text="*" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="LabelURL" runat="server" /></td>
      <td><asp:TextBox ID="TextBoxURL" runat="server" Columns="50" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidatorURL" runat="server" ControlToValidate="TextBoxURL" Text="*" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="Label_URL_Image" runat="server" /></td>
      <td><asp:TextBox ID="TextBox_URL_Image" runat="server" Columns="50" /> <asp:CheckBox ID="CheckBox_URL_Image" runat="server" /></td></tr>
  </table>
  <p>
    <asp:Button ID="ButtonAdd" runat="server" CausesValidation="false" OnClick="ButtonAdd_Click" />
    <asp:Button ID="ButtonEdit" runat="server" CausesValidation="false" OnClick="ButtonEdit_Click" />
    <asp:Button ID="ButtonDelete" runat="server" CausesValidation="false" OnClick="ButtonDelete_Click" />
    <cc1:ConfirmButtonExtender ID="ConfirmButtonExtenderDelete" runat="server" TargetControlID="ButtonDelete" />
  </p>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" CellPadding="3">
    <Columns>
      <asp:TemplateColumn>
        <ItemTemplate><asp:CheckBox ID="cmoInfo" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="param_name" HeaderText="Parameter name" />
      <asp:TemplateColumn Visible="false">
        <ItemTemplate><asp:DropDownList ID="DropDownList1" runat="server" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "param_value") %>'>
          <asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" />
          <asp:ListItem Value="6" /><asp:ListItem Value="7" /><asp:ListItem Value="8" /><asp:ListItem Value="9" />
        </asp:DropDownList></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Parameter type">
        <ItemTemplate><asp:Label ID="LabelCategory" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
</form>
</body>
</html>
