<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.r3_5_LoginCountStatistics" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>Login Count Statistics</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr>
      <td>
        <asp:Label ID="LabelInputDate" runat="server" Text="Date" />
        <asp:RadioButton ID="RadioButtonDaily" runat="server" GroupName="Period" Checked="true" />
        <asp:RadioButton ID="RadioButtonMonthly" runat="server" GroupName="Period" />
        <asp:TextBox ID="TextBoxInputDate" runat="server" />
        <asp:Button ID="ButtonQuery" runat="server" OnClick="ButtonQuery_Click" />
      </td>
    </tr>
    <tr>
      <td>
        <asp:RadioButton ID="RadioButtonAllUser" runat="server" GroupName="Search" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButtonAllUser_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonSelectUser" runat="server" GroupName="Search" AutoPostBack="true" OnCheckedChanged="RadioButtonSelectUser_CheckedChanged" />
        <asp:TextBox ID="TextBoxUser" runat="server" Enabled="false" />
        <asp:Button ID="ButtonSearch" runat="server" Enabled="false" OnClick="ButtonSearch_Click" />
      </td>
    </tr>
  </table>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanged="DataGrid1_PageIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn HeaderText="No."><ItemTemplate><%# Container.DataSetIndex + 1 %></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="user_id" HeaderText="Login ID" />
      <asp:BoundColumn DataField="user_name" HeaderText="Name" />
      <asp:BoundColumn DataField="count" HeaderText="Login count" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
