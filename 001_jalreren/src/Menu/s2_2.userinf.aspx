<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.s2_2_userinf" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>User Information</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <p><asp:Label ID="LabelSummary" runat="server" />
    <asp:Button ID="ButtonRefresh" runat="server" Text="Refresh" OnClick="ButtonRefresh_Click" /></p>
  <table>
    <tr><td rowspan="4"><asp:Image ID="ImagePictureID" runat="server" /></td>
      <td><asp:Image ID="Image_im_status" runat="server" /> <asp:HyperLink ID="HyperLinkIM" runat="server" /></td></tr>
    <tr><td><asp:Image ID="Image_phone_status" runat="server" /> <asp:Image ID="Image_video_status" runat="server" /></td></tr>
    <tr><td><asp:TextBox ID="TextBoxUserID" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><asp:HyperLink ID="HyperLinkEmail" runat="server" /></td></tr>
  </table>
  <table>
    <tr><td>Desk phone</td><td><asp:HyperLink ID="HyperLinkDP1" runat="server" /> <asp:HyperLink ID="HyperLinkDP2" runat="server" /> <asp:HyperLink ID="HyperLinkDP3" runat="server" /></td></tr>
    <tr><td>Office phone</td><td><asp:HyperLink ID="HyperLinkOfficePhone" runat="server" /></td></tr>
    <tr><td>Cellular phone</td><td><asp:HyperLink ID="HyperLinkCellPhone" runat="server" /></td></tr>
    <tr><td>Home phone</td><td><asp:HyperLink ID="HyperLinkHomePhone" runat="server" /></td></tr>
    <tr><td>Office</td><td><asp:TextBox ID="TextBoxOfficeName" runat="server" ReadOnly="true" /></td></tr>
    <tr><td>Department</td><td><asp:TextBox ID="TextBoxOfficeDepartment" runat="server" ReadOnly="true" /></td></tr>
    <tr><td>Office fax</td><td><asp:TextBox ID="TextBoxOfficeFax" runat="server" ReadOnly="true" /></td></tr>
    <tr><td>Office address</td><td><asp:TextBox ID="TextBoxOfficeAddress" runat="server" ReadOnly="true" /></td></tr>
    <tr><td>Home address</td><td><asp:TextBox ID="TextBoxHomeAddress" runat="server" ReadOnly="true" /></td></tr>
  </table>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="3"
      OnPageIndexChanged="DataGrid1_PageIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:BoundColumn DataField="start_timeinf" HeaderText="Start" />
      <asp:BoundColumn DataField="end_timeinf" HeaderText="End" />
      <asp:BoundColumn DataField="subject" HeaderText="Subject" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" PageSize="3" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <asp:Label ID="LabelInfo" runat="server" />
  <asp:Literal ID="LiteralTemp" runat="server" Visible="false" />
</form>
</body>
</html>
