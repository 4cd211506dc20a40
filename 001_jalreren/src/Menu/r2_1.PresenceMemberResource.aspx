<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.r2_1_PresenceMemberResource" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Presence Member Resource</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr>
      <td>
        <asp:RadioButton ID="RadioButtonAllUser" runat="server" GroupName="Search" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButtonAllUser_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonSelectUser" runat="server" GroupName="Search" AutoPostBack="true" OnCheckedChanged="RadioButtonSelectUser_CheckedChanged" />
        <asp:TextBox ID="TextBoxUser" runat="server" Enabled="false" />
        <asp:Button ID="ButtonSearch" runat="server" Enabled="false" OnClick="ButtonSearch_Click" />
      </td>
      <td>
        <asp:Button ID="ButtonQuery" runat="server" OnClick="ButtonQuery_Click" />
      </td>
    </tr>
  </table>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanged="DataGrid1_PageIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn HeaderText="No."><ItemTemplate><%# Container.DataSetIndex + 1 %></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="user_id" HeaderText="Login ID" />
      <asp:BoundColumn DataField="first_name" HeaderText="Name" />
      <asp:BoundColumn DataField="presence_count" HeaderText="Presence members" />
      <asp:BoundColumn DataField="blocked_count" HeaderText="Blocked members" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
