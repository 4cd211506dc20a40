<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.m14_AdminGroup" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>Admin Group</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" />
    <asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" />
    <cc1:ConfirmButtonExtender ID="ConfirmButtonExtenderDelete" runat="server" TargetControlID="ButtonDelete" />
    <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" />
  </p>
  <asp:Panel ID="PanelConfirm" runat="server" Visible="false">
    <asp:Label ID="LabelConfirm" runat="server" />
    <asp:Panel ID="Panel4" runat="server">
      <asp:Button ID="ButtonConfirmOK" runat="server" OnClick="ButtonConfirmOK_Click" />
      <asp:Button ID="ButtonConfirmCancel" runat="server" OnClick="ButtonConfirmCancel_Click" />
    </asp:Panel>
  </asp:Panel>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="cmoInfo" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="user_id" HeaderText="Admin group member" />
      <asp:TemplateColumn HeaderText="Admin level"><ItemTemplate>
        <asp:DropDownList ID="DropDownList1" runat="server" SelectedValue='<%# Eval("admin_level") %>'>
          <asp:ListItem Value="1">1</asp:ListItem>
          <asp:ListItem Value="2">2</asp:ListItem>
          <asp:ListItem Value="3">3</asp:ListItem>
          <asp:ListItem Value="4">4</asp:ListItem>
          <asp:ListItem Value="5">5</asp:ListItem>
          <asp:ListItem Value="6">6</asp:ListItem>
          <asp:ListItem Value="7">7</asp:ListItem>
          <asp:ListItem Value="8">8</asp:ListItem>
          <asp:ListItem Value="9">9</asp:ListItem>
          <asp:ListItem Value="10">10</asp:ListItem>
        </asp:DropDownList>
      </ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="client_key" HeaderText="Key" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" />
  <asp:Panel ID="PanelAdd" runat="server" Visible="false">
    <asp:Label ID="LabelAddAndEditPanelInfo" runat="server" />
    <asp:Panel ID="Panel3" runat="server">
      <asp:TextBox ID="TextBoxSearch" runat="server" />
      <asp:Button ID="ButtonSearch" runat="server" OnClick="ButtonSearch_Click" />
    </asp:Panel>
    <asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10">
      <PagerStyle Visible="false" />
      <Columns>
        <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="cmoInfo2" runat="server" /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="user_id" HeaderText="Login ID" />
        <asp:BoundColumn DataField="admin_level" HeaderText="Admin level" />
        <asp:BoundColumn DataField="client_key" HeaderText="Key" />
      </Columns>
    </asp:DataGrid>
    <tn:PagingHelper ID="PagingHelper2" runat="server" />
    <asp:Button ID="ButtonPanelAdd_Add" runat="server" OnClick="ButtonPanelAdd_Add_Click" />
    <asp:Button ID="ButtonPanelAdd_Clear" runat="server" OnClick="ButtonPanelAdd_Clear_Click1" />
    <asp:Button ID="ButtonPanelAdd_Cancel" runat="server" OnClick="ButtonPanelAdd_Cancel_Click" />
  </asp:Panel>
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
