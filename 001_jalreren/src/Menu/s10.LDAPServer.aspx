<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.s10_LDAPServer" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>LDAP Servers</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" />
    <asp:Button ID="ButtonEdit" runat="server" OnClick="ButtonEdit_Click" />
    <asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" />
    <asp:Button ID="ButtonRefresh" runat="server" OnClick="ButtonRefresh_Click" />
  </p>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
      OnPageIndexChanged="DataGrid1_PageIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn>
        <ItemTemplate><asp:CheckBox ID="cmoInfo" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Information">
        <ItemTemplate>
          <table>
            <tr><td><asp:Label ID="LabelServerName" runat="server" /></td><td><%# Eval("server_name") %></td></tr>
            <tr><td><asp:Label ID="LabelIPandPort" runat="server" /></td><td><%# Eval("server_ip") %>:<%# Eval("server_port_number") %></td></tr>
            <tr><td><asp:Label ID="LabelTimeout" runat="server" /></td><td><%# Eval("search_timeout") %></td></tr>
            <tr><td><asp:Label ID="LabelEntry" runat="server" /></td><td><%# Eval("maximum_number_of_entry") %></td></tr>
            <tr><td><asp:Label ID="LabelBase" runat="server" /></td><td><%# Eval("search_base") %></td></tr>
            <tr><td colspan="2">
              <asp:CheckBox ID="CheckBoxRequireLogin" runat="server" Checked='<%# Eval("requires_login").Equals(true) %>' />
              <asp:CheckBox ID="CheckBoxSSL" runat="server" Checked='<%# Eval("use_secure_sockets_layer").Equals(true) %>' />
            </td></tr>
          </table>
        </ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="serial_key" Visible="false" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
