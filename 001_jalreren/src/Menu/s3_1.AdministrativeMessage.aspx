<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.s3_1_AdministrativeMessage" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>Administrative Message History</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" />
    <asp:Button ID="ButtonDelete" runat="server" OnClick="ButtonDelete_Click" />
    <asp:Button ID="ButtonDeleteAll" runat="server" OnClick="ButtonDeleteAll_Click" />
    <asp:Button ID="ButtonRefresh" runat="server" OnClick="ButtonRefresh_Click" />
  </p>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="5" ShowHeader="false"
      OnPageIndexChanged="DataGrid1_PageIndexChanged" OnItemCommand="DataGrid1_ItemCommand">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn>
        <ItemTemplate><asp:CheckBox ID="cmoInfo" runat="server" /></ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="message_key" Visible="false" />
      <asp:TemplateColumn>
        <ItemTemplate>
          <table>
            <tr><td><asp:Label ID="LabelTemplateDateTime" runat="server" /></td>
              <td><asp:Label ID="LabelTextTemplateDate" runat="server" Text='<%# Eval("dateinf") %>' />
                <asp:Label ID="LabelTextTemplateTime" runat="server" Text='<%# Eval("timeinf") %>' />
                <asp:DropDownList ID="DropDownListCategory" runat="server" SelectedValue='<%# Eval("destination") %>'>
                  <asp:ListItem Value="0" /><asp:ListItem Value="1" />
                </asp:DropDownList>
                <asp:Label ID="LabelCategory" runat="server" /></td></tr>
            <tr><td><asp:Label ID="LabelTemplate" runat="server" /></td>
              <td><asp:TextBox ID="TextBoxTemplateSubject" runat="server" Columns="60" Text='<%# Eval("subject") %>' /></td></tr>
            <tr><td><asp:Label ID="LabelTemplateContents" runat="server" /></td>
              <td><asp:TextBox ID="TextBoxTemplateContents" runat="server" TextMode="MultiLine" Rows="4" Columns="60" Text='<%# Eval("contents") %>' /></td></tr>
            <tr><td></td><td><asp:Button ID="ButtonSend" runat="server" CommandName="ResendMessage" /></td></tr>
          </table>
        </ItemTemplate>
      </asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" PageSize="5" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
