<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m2_UploadPicture" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Upload picture</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
  <asp:Image ID="Image1" runat="server" Visible="false" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr><td><asp:Label ID="LabelFirstName" runat="server" Text="Name" /></td>
        <td><asp:TextBox ID="TextBoxFirstName" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><asp:Label ID="LabelUserID" runat="server" Text="User ID" /></td>
        <td><asp:TextBox ID="TextBoxUserID" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><asp:Label ID="Label1" runat="server" Text="Picture" /></td>
        <td><asp:FileUpload ID="imgUpload" runat="server" /></td></tr>
  </table>
  <p><asp:Label ID="LabelWarning" runat="server" /></p>
  <p><asp:Button ID="ButtonLoadPicture" runat="server" />
     <asp:Button ID="ButtonCancel" runat="server" /></p>
</form>
</body>
</html>
