<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.s8_ServerStatus" %>
<!DOCTYPE html>
<html>
<head><title>Server Status</title></head>
<body>
<form id="form1" runat="server">
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" />
    <asp:CheckBox ID="CheckBoxPeriodicUpdate" runat="server" />
  </p>
  <table cellpadding="4">
    <tr>
      <td><asp:Panel ID="PanelGateway" runat="server"><asp:Label ID="LabelGateway" runat="server" Text="Gateway Server" /><br /><asp:Label ID="LabelGatewayIP" runat="server" /></asp:Panel></td>
      <td><asp:Panel ID="PanelDatabase" runat="server"><asp:Label ID="LabelDatabase" runat="server" Text="Database Server" /><br /><asp:Label ID="LabelDatabaseIP" runat="server" /></asp:Panel></td>
      <td><asp:Panel ID="PanelApplication" runat="server"><asp:Label ID="LabelApplication" runat="server" Text="Application Server" /><br /><asp:Label ID="LabelApplicationIP" runat="server" /></asp:Panel></td>
    </tr>
    <tr>
      <td><asp:Panel ID="PanelChatting" runat="server"><asp:Label ID="LabelChatting" runat="server" Text="Chatting" /></asp:Panel></td>
      <td><asp:Panel ID="PanelDiagnosis" runat="server"><asp:Label ID="LabelDiagnosis" runat="server" Text="Diagnosis" /></asp:Panel></td>
      <td><asp:Panel ID="PanelDirectory" runat="server"><asp:Label ID="LabelDirectory" runat="server" Text="Directory" /></asp:Panel></td>
      <td><asp:Panel ID="PanelICR" runat="server"><asp:Label ID="LabelICR" runat="server" Text="ICR Presence" /></asp:Panel></td>
    </tr>
  </table>
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
