<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.s7_VideoResolution" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>Video Resolution</title></head>
<body>
<form id="form1" runat="server">
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:TextBox ID="TextBoxSearch" runat="server" />
    <asp:Button ID="ButtonSearch" runat="server" OnClick="ButtonSearch_Click" />
  </p>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
      OnPageIndexChanged="DataGrid1_PageIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:BoundColumn DataField="first_name" HeaderText="Name" />
      <asp:BoundColumn DataField="user_id" HeaderText="Login ID" />
      <asp:TemplateColumn HeaderText="High resolution">
        <ItemTemplate>
          <asp:CheckBox ID="CheckBoxResolution" runat="server" Checked='<%# Eval("video_high_quality").Equals(true) %>' />
        </ItemTemplate>
      </asp:TemplateColumn>
      <asp:BoundColumn DataField="client_key" Visible="false" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <p>
    <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" />
  </p>
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
