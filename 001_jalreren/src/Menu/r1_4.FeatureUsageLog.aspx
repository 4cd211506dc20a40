<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.r1_4_FeatureUsageLog" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Feature Usage Log</title></head>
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
        <asp:RadioButton ID="RadioButtonAll" runat="server" GroupName="FeatureType" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonIM" runat="server" GroupName="FeatureType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonSharing" runat="server" GroupName="FeatureType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonSharing_DESKTOP" runat="server" GroupName="FeatureType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonWhiteboard" runat="server" GroupName="FeatureType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonFsending" runat="server" GroupName="FeatureType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonWebPush" runat="server" GroupName="FeatureType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonVideo" runat="server" GroupName="FeatureType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonPresentation" runat="server" GroupName="FeatureType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonRM" runat="server" GroupName="FeatureType" AutoPostBack="true" OnCheckedChanged="RadioButtonAll_CheckedChanged" />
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
      <asp:BoundColumn DataField="dateinf" HeaderText="Date" />
      <asp:TemplateColumn HeaderText="Information">
        <ItemTemplate>
          <asp:Label ID="LabelDateTime" runat="server" /> <%# Eval("dateinf") %> <%# Eval("timeinf") %><br />
          <asp:Label ID="LabelPeer" runat="server" /> <%# Eval("peer_name") %>
        </ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Feature">
        <ItemTemplate>
          <asp:DropDownList ID="DropDownListType" runat="server" SelectedValue='<%# Eval("service_type") %>'>
              <asp:ListItem Value="0" Text="0" />
              <asp:ListItem Value="1" Text="1" />
              <asp:ListItem Value="2" Text="2" />
              <asp:ListItem Value="3" Text="3" />
              <asp:ListItem Value="4" Text="4" />
              <asp:ListItem Value="5" Text="5" />
              <asp:ListItem Value="6" Text="6" />
              <asp:ListItem Value="7" Text="7" />
              <asp:ListItem Value="8" Text="8" />
              <asp:ListItem Value="19" Text="19" />
              <asp:ListItem Value="20" Text="20" />
              <asp:ListItem Value="21" Text="21" />
              <asp:ListItem Value="22" Text="22" />
          </asp:DropDownList>
        </ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Feature">
        <ItemTemplate>
          <asp:Label ID="LabelListType" runat="server" />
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
