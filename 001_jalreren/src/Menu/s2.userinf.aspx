<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.s2_userinf" %>
<!DOCTYPE html>
<html>
<head><title>User Information</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonPrevious" runat="server" Text="&lt;" OnClick="ButtonPrevious_Click" />
    <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" />
  </p>
  <table>
    <tr><td><asp:Image ID="ImagePictureID" runat="server" /></td>
      <td><asp:Button ID="ButtonViewPicturePanel" runat="server" OnClick="ButtonViewPicturePanel_Click" />
        <asp:Literal ID="picture_index_no" runat="server" Visible="false" /><asp:Literal ID="user_key_no" runat="server" Visible="false" /></td></tr>
  </table>
  <asp:Panel ID="PanelLoadPicture" runat="server" Visible="false">
    <asp:Label ID="Label1" runat="server" />
    <asp:FileUpload ID="imgUpload" runat="server" />
    <asp:Button ID="ButtonLoadPicture" runat="server" OnClick="ButtonLoadPicture_Click" />
    <asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" />
  </asp:Panel>
  <asp:Panel ID="PanelAddAndEdit" runat="server">
    <table>
      <tr><td><asp:Label ID="LabelUserID" runat="server" /></td><td><asp:TextBox ID="TextBoxUserID" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelFirstName" runat="server" /></td><td><asp:TextBox ID="TextBoxFirstName" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelNickname" runat="server" /></td><td><asp:TextBox ID="TextBoxNickname" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelDP" runat="server" /></td><td><asp:TextBox ID="TextBoxDP1" runat="server" ReadOnly="true" />
        <asp:TextBox ID="TextBoxDP2" runat="server" ReadOnly="true" /> <asp:TextBox ID="TextBoxDP3" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelCP" runat="server" /></td><td><asp:TextBox ID="TextBoxCP" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelOfficeName" runat="server" /></td><td><asp:TextBox ID="TextBoxOfficeName" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelOfficeDept" runat="server" /></td><td><asp:TextBox ID="TextBoxOfficeDept" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelOfficePhone" runat="server" /></td><td><asp:TextBox ID="TextBoxOfficePhone" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelOfficeFax" runat="server" /></td><td><asp:TextBox ID="TextBoxOfficeFax" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelOfficeAddr" runat="server" /></td><td><asp:TextBox ID="TextBoxOfficeAddr" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelHomePhone" runat="server" /></td><td><asp:TextBox ID="TextBoxHomePhone" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelHomeAddr" runat="server" /></td><td><asp:TextBox ID="TextBoxHomeAddr" runat="server" ReadOnly="true" /></td></tr>
      <tr><td><asp:Label ID="LabelEmail1" runat="server" /></td><td><asp:TextBox ID="TextBoxEmail1" runat="server" ReadOnly="true" /></td></tr>
    </table>
  </asp:Panel>
</form>
</body>
</html>
