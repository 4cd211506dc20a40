<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.r1_7_GWLog" %>
<!DOCTYPE html>
<html>
<head><title>Gateway Log</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" Text="Gateway Log" /></h3>
  <p>
    <asp:Button ID="ButtonRestore" runat="server" Text="Restore" OnClick="ButtonRestore_Click" />
    <asp:Button ID="ButtonSave" runat="server" Text="Save" OnClick="ButtonSave_Click" />
    <asp:HyperLink ID="HyperLinkLogFile" runat="server" />
  </p>
  <p>
    Width <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/images/Web_btn_minus.bmp" AlternateText="-" OnClick="ImageButton1_Click" />
    <asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="~/images/Web_btn_plus.bmp" AlternateText="+" OnClick="ImageButton2_Click" />
    Height <asp:ImageButton ID="ImageButton3" runat="server" ImageUrl="~/images/Web_btn_minus.bmp" AlternateText="-" OnClick="ImageButton3_Click" />
    <asp:ImageButton ID="ImageButton4" runat="server" ImageUrl="~/images/Web_btn_plus.bmp" AlternateText="+" OnClick="ImageButton4_Click" />
    Font <asp:ImageButton ID="ImageButton5" runat="server" ImageUrl="~/images/Web_btn_plus.bmp" AlternateText="+" OnClick="ImageButton5_Click" />
    <asp:ImageButton ID="ImageButton6" runat="server" ImageUrl="~/images/Web_btn_minus.bmp" AlternateText="-" OnClick="ImageButton6_Click" />
  </p>
  <asp:TextBox ID="TextBoxLog" runat="server" TextMode="MultiLine" ReadOnly="true" Width="600px" Height="400px" Font-Size="10pt" />
  <br /><asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
