<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m22_WebLink" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head><title>Web Link</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr><td><asp:Label ID="LabelName" runat="server" /></td><td><asp:TextBox ID="TextBoxName" runat="server" Columns="50" /></td></tr>
    <tr><td><asp:Label ID="LabelURL" runat="server" /></td><td><asp:TextBox ID="TextBoxURL" runat="server" Columns="50" /></td></tr>
    <tr><td><asp:Label ID="LabelViewType" runat="server" /></td>
      <td><asp:DropDownList ID="DropDownListViewType" runat="server">
        <asp:ListItem Value="0">Toolbar</asp:ListItem>
        <asp:ListItem Value="1">Tab</asp:ListItem>
      </asp:DropDownList></td></tr>
  </table>
  <p>
    <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" CausesValidation="false" />
  </p>
  <p>
    <asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" CausesValidation="false" />
    <asp:Button ID="ButtonEdit" runat="server" OnClick="ButtonEdit_Click" CausesValidation="false" />
    <asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" CausesValidation="false" />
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
