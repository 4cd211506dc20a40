<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.r1_5_FileSendLog" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>File Send Log</title></head>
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
        <asp:TextBox ID="TextBoxUser" runat="server" Enabled="false" />
        <asp:Button ID="ButtonSearch" runat="server" Enabled="false" OnClick="ButtonSearch_Click" />
      </td>
    </tr>
  </table>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanged="DataGrid1_PageIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn HeaderText="No."><ItemTemplate><%# Container.DataSetIndex + 1 %></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="user_name" HeaderText="Sender" />
      <asp:BoundColumn DataField="peer_name" HeaderText="Receiver" />
      <asp:BoundColumn DataField="file_name" HeaderText="File name" />
      <asp:TemplateColumn HeaderText="File size">
        <ItemTemplate>
          <asp:Label ID="Label_FileSize" runat="server" Text='<%# Eval("file_size") %>' />
        </ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="file_size" HeaderText="File size" Visible="false" />
      <asp:TemplateColumn HeaderText="Date and time">
        <ItemTemplate><%# Eval("dateinf") %> <%# Eval("timeinf") %></ItemTemplate>
      </asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Result">
        <ItemTemplate>
          <asp:DropDownList ID="DropDownListResult" runat="server" SelectedValue='<%# Eval("file_send_result") %>'>
            <asp:ListItem Value="0" Text="Success" />
            <asp:ListItem Value="1" Text="Failed" />
          </asp:DropDownList>
        </ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
