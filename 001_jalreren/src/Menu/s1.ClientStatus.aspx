<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.s1_ClientStatus" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>Client Status</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr>
      <td><asp:RadioButton ID="RadioButtonAllUsers" runat="server" GroupName="Users" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButtonLoginUsers_CheckedChanged" /></td>
      <td><asp:RadioButton ID="RadioButtonLoginUsers" runat="server" GroupName="Users" AutoPostBack="true" OnCheckedChanged="RadioButtonLoginUsers_CheckedChanged" /></td>
      <td><asp:CheckBox ID="CheckBoxPeriodicUpdate" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBoxPeriodicUpdate_CheckedChanged" /></td>
      <td><asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" /></td>
    </tr>
    <tr>
      <td colspan="4"><asp:Label ID="LabelViewCount" runat="server" />
        <asp:RadioButton ID="RadioButton1" runat="server" GroupName="ViewCount" Text="10" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButton1_CheckedChanged" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="ViewCount" Text="20" AutoPostBack="true" OnCheckedChanged="RadioButton2_CheckedChanged" />
        <asp:RadioButton ID="RadioButton3" runat="server" GroupName="ViewCount" Text="50" AutoPostBack="true" OnCheckedChanged="RadioButton3_CheckedChanged" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="ViewCount" Text="100" AutoPostBack="true" OnCheckedChanged="RadioButton4_CheckedChanged" />
        <asp:RadioButton ID="RadioButton5" runat="server" GroupName="ViewCount" Text="500" AutoPostBack="true" OnCheckedChanged="RadioButton5_CheckedChanged" /></td>
    </tr>
  </table>
  <asp:UpdatePanel ID="BannerPanel" runat="server">
    <ContentTemplate>
      <asp:Timer ID="Timer1" runat="server" Interval="10000" Enabled="false" OnTick="Timer1_Tick" />
      <asp:Label ID="LabelAccountInfo" runat="server" />
      <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" AllowSorting="true"
          OnPageIndexChanged="DataGrid1_PageIndexChanged" OnSortCommand="DataGrid1_SortCommand">
        <PagerStyle Visible="false" />
        <Columns>
          <asp:BoundColumn DataField="voice_networking_code" SortExpression="voice_networking_code" />
          <asp:BoundColumn DataField="desktop_phone1" SortExpression="desktop_phone1" />
          <asp:HyperLinkColumn DataTextField="user_id" DataNavigateUrlField="user_id" DataNavigateUrlFormatString="s2.userinf.aspx?user_id={0}" SortExpression="user_id" />
          <asp:HyperLinkColumn DataTextField="user_id" DataNavigateUrlField="user_id" DataNavigateUrlFormatString="s2_2.userinf.aspx?user_id={0}" Target="_blank" SortExpression="user_id" />
          <asp:BoundColumn DataField="first_name" SortExpression="first_name" />
          <asp:BoundColumn DataField="nickname" SortExpression="nickname" />
          <asp:BoundColumn DataField="office_department" SortExpression="office_department" />
          <asp:BoundColumn DataField="client_version" SortExpression="client_version" />
          <asp:TemplateColumn SortExpression="im_status">
            <ItemTemplate><asp:Image ID="ImageIM" runat="server" ImageUrl='<%# "../images/_status/Icon_" + Eval("im_status") + ".bmp" %>' /></ItemTemplate>
          </asp:TemplateColumn>
          <asp:TemplateColumn SortExpression="phone_status">
            <ItemTemplate><asp:Image ID="ImagePhone" runat="server" ImageUrl='<%# "../images/_status/Icon_call_" + Eval("phone_status") + ".bmp" %>' /></ItemTemplate>
          </asp:TemplateColumn>
          <asp:TemplateColumn SortExpression="video_status">
            <ItemTemplate><asp:Image ID="ImageVideo" runat="server" ImageUrl='<%# "../images/_status/webcam_" + Eval("video_status") + ".bmp" %>' /></ItemTemplate>
          </asp:TemplateColumn>
        </Columns>
      </asp:DataGrid>
      <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
    </ContentTemplate>
  </asp:UpdatePanel>
  <asp:Label ID="LabelTempForSort" runat="server" Visible="false" />
</form>
</body>
</html>
