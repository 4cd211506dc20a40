<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.s9_PBXStatus" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>PBX Status</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p><asp:Button ID="ButtonRefresh" runat="server" OnClick="ButtonRefresh_Click" /></p>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
      OnPageIndexChanged="DataGrid1_PageIndexChanged" OnSelectedIndexChanged="DataGrid1_SelectedIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:BoundColumn DataField="site_name" HeaderText="PBX" />
      <asp:TemplateColumn HeaderText="Information">
        <ItemTemplate>
          <table>
            <tr><td><asp:Label ID="LabelSiteName" runat="server" /></td><td><%# Eval("site_name") %></td></tr>
            <tr><td><asp:Label ID="LabelIP" runat="server" /></td><td><%# Eval("ipv4_address") %></td></tr>
            <tr><td><asp:Label ID="LabelVersion" runat="server" /></td><td><%# Eval("system_version") %></td></tr>
            <tr><td><asp:Label ID="LabelCapacity" runat="server" /></td><td><%# Eval("system_capacity") %></td></tr>
            <tr><td><asp:Label ID="LabelLicense" runat="server" /></td><td><%# Eval("number_of_license") %></td></tr>
            <tr><td><asp:Label ID="LabelLicenseMobile" runat="server" /></td><td><%# Eval("number_of_mobile_license") %></td></tr>
            <tr><td><asp:Label ID="LabelVN" runat="server" /></td><td><%# Eval("voice_networking_code") %></td></tr>
            <tr><td><asp:Label ID="LabelDateTime" runat="server" /></td><td><%# Eval("dateinf") %> <%# Eval("timeinf") %></td></tr>
          </table>
        </ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
