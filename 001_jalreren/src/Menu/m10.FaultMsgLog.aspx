<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.m10_FaultMsgLog" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Fault Message Log</title></head>
<body>
<form id="Form1" runat="server">
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" CausesValidation="false" />
  </p>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:BoundColumn DataField="code" HeaderText="Fault code" />
      <asp:BoundColumn DataField="item" HeaderText="Fault item" />
      <asp:TemplateColumn HeaderText="Category"><ItemTemplate>
        <asp:DropDownList ID="DropDownListCategory" runat="server" SelectedValue='<%# Eval("category") %>'>
          <asp:ListItem Value="Notice">Notice</asp:ListItem>
          <asp:ListItem Value="Warning">Warning</asp:ListItem>
        </asp:DropDownList>
      </ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Reporting"><ItemTemplate>
        <asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Eval("report") %>'>
          <asp:ListItem Value="1">Yes</asp:ListItem>
          <asp:ListItem Value="0">No</asp:ListItem>
        </asp:RadioButtonList>
      </ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Saving"><ItemTemplate>
        <asp:RadioButtonList ID="RadioButtonList2" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Eval("save") %>'
          OnSelectedIndexChanged="RadioButtonList2_SelectedIndexChanged">
          <asp:ListItem Value="1">Yes</asp:ListItem>
          <asp:ListItem Value="0">No</asp:ListItem>
        </asp:RadioButtonList>
      </ItemTemplate></asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" />
  <table>
    <tr><td><asp:Label ID="LabelSubTitle4" runat="server" /></td><td><asp:Label ID="LabelSubTitle5" runat="server" /></td></tr>
    <tr><td colspan="2"><asp:Label ID="LabelTitle9" runat="server" /></td></tr>
    <tr>
      <td><asp:Label ID="LabelTitle10" runat="server" /></td>
      <td><asp:Label ID="LabelLogFileName" runat="server" /> <asp:Button ID="ButtonBrowse1" runat="server" OnClick="ButtonBrowse1_Click" CausesValidation="false" /></td>
    </tr>
    <tr>
      <td><asp:Label ID="LabelTitle11" runat="server" /></td>
      <td><asp:TextBox ID="TextBoxFileSize" runat="server" /> <asp:Label ID="LabelMBytes" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxFileSize" Text="*" Display="Dynamic" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBoxFileSize" ValidationExpression="\d+" Text="*" Display="Dynamic" /></td>
    </tr>
    <tr>
      <td></td>
      <td><asp:Label ID="LabelBackupFileName" runat="server" /> <asp:Button ID="ButtonBrowse2" runat="server" CausesValidation="false" /></td>
    </tr>
  </table>
  <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
