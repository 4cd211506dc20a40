<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.r1_3_CallLog" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Call Log</title></head>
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
        <asp:RadioButton ID="RadioButtonAll" runat="server" GroupName="CallType" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonIC" runat="server" GroupName="CallType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonOG" runat="server" GroupName="CallType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonConf" runat="server" GroupName="CallType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
      </td>
    </tr>
    <tr>
      <td colspan="5">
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
      <asp:BoundColumn DataField="service_type" HeaderText="Type" />
      <asp:TemplateColumn HeaderText="Information">
        <ItemTemplate>
          <asp:Label ID="LabelDateTime" runat="server" /> <%# Eval("dateinf") %> <%# Eval("timeinf") %><br />
          <asp:Label ID="LabelPeer" runat="server" /> <asp:Label ID="LabelTextPeer" runat="server" Text='<%# Eval("peer_name") %>' /><br />
          <asp:Label ID="LabelNumber" runat="server" /> <%# Eval("peer_number") %><br />
          <asp:Label ID="LabelCO" runat="server" /> <%# Eval("co") %>
        </ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="user_name" HeaderText="Name" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
