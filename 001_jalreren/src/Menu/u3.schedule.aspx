<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.u3_schedule" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head><title>My Schedule</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" Text="My Schedule" /></h3>
  <asp:Calendar ID="Calendar1" runat="server" OnDayRender="Calendar1_DayRender" Width="600px" />
  <p><asp:Button ID="ButtonAdd" runat="server" Text="Connection test" /></p>
  <asp:Panel ID="PanelSocket" runat="server" BackColor="White" BorderStyle="Solid" BorderWidth="1px">
    <p>
      <asp:Button ID="Button1" runat="server" Text="Connect" OnClick="Button1_Click" />
      <asp:Label ID="Label1" runat="server" /> <asp:Label ID="Label2" runat="server" />
    </p>
    <p>
      <asp:Button ID="OkButton" runat="server" Text="OK" OnClick="OkButton_Click" />
      <asp:Button ID="CancelButton" runat="server" Text="Cancel" />
    </p>
  </asp:Panel>
  <cc1:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ButtonAdd" PopupControlID="PanelSocket"
      CancelControlID="CancelButton" />
  <p><asp:Label ID="Label3" runat="server" /></p>
</form>
</body>
</html>
