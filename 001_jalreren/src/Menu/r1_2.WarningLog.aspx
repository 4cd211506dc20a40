<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.r1_2_WarningLog" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Warning Log</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr>
      <td><asp:Label ID="LabelInputDate" runat="server" /></td>
      <td><asp:TextBox ID="TextBoxInputDate" runat="server" /></td>
      <td><asp:Label ID="LabelEndDate" runat="server" /></td>
      <td><asp:TextBox ID="TextBoxEndDate" runat="server" /></td>
      <td><asp:Button ID="ButtonQuery" runat="server" OnClick="ButtonQuery_Click" /></td>
    </tr>
    <tr>
      <td colspan="5">
        <asp:RadioButton ID="RadioButtonAllUser" runat="server" GroupName="Search" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButtonAllUser_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonSelectUser" runat="server" GroupName="Search" AutoPostBack="true" OnCheckedChanged="RadioButtonSelectUser_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonCode" runat="server" GroupName="Search" AutoPostBack="true" OnCheckedChanged="RadioButtonCode_CheckedChanged" />
        <asp:TextBox ID="TextBoxUser" runat="server" Enabled="false" />
        <asp:Button ID="ButtonSearch" runat="server" Enabled="false" OnClick="ButtonSearch_Click" />
      </td>
    </tr>
  </table>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" OnPageIndexChanged="DataGrid1_PageIndexChanged">
    <Columns>
      <asp:BoundColumn DataField="log_key" HeaderText="No." />
      <asp:TemplateColumn HeaderText="Information">
        <ItemTemplate>
          <asp:Label ID="LabelDateTime" runat="server" /> <%# Eval("dateinf") %> <%# Eval("timeinf") %><br />
          <asp:Label ID="LabelCode" runat="server" /> <%# Eval("code") %><br />
          <asp:Label ID="LabelCause" runat="server" /> <%# Eval("cause") %><br />
          <asp:Label ID="LabelProcess" runat="server" /> <%# Eval("process") %><br />
          <asp:Label ID="LabelDescription" runat="server" /> <%# Eval("description") %>
        </ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="first_name" HeaderText="Name" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" PageSize="5" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
