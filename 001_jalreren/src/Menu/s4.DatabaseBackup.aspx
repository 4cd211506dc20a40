<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.s4_DatabaseBackup" %>
<!DOCTYPE html>
<html>
<head><title>Database Backup</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr><td><asp:Label ID="LabelWeekday" runat="server" /></td>
      <td><asp:RadioButtonList ID="RadioButtonListWeekday" runat="server" RepeatDirection="Horizontal" RepeatColumns="4">
        <asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" />
        <asp:ListItem Value="4" /><asp:ListItem Value="5" /><asp:ListItem Value="6" /><asp:ListItem Value="7" />
      </asp:RadioButtonList></td></tr>
    <tr><td><asp:Label ID="Label1" runat="server" /></td>
      <td><asp:RadioButtonList ID="RadioButtonListTime" runat="server" RepeatDirection="Horizontal" RepeatColumns="6">
        <asp:ListItem Value="00:00:00">00:00</asp:ListItem>
        <asp:ListItem Value="01:00:00">01:00</asp:ListItem>
        <asp:ListItem Value="02:00:00">02:00</asp:ListItem>
        <asp:ListItem Value="03:00:00">03:00</asp:ListItem>
        <asp:ListItem Value="04:00:00">04:00</asp:ListItem>
        <asp:ListItem Value="05:00:00">05:00</asp:ListItem>
        <asp:ListItem Value="06:00:00">06:00</asp:ListItem>
        <asp:ListItem Value="07:00:00">07:00</asp:ListItem>
        <asp:ListItem Value="08:00:00">08:00</asp:ListItem>
        <asp:ListItem Value="09:00:00">09:00</asp:ListItem>
        <asp:ListItem Value="10:00:00">10:00</asp:ListItem>
        <asp:ListItem Value="11:00:00">11:00</asp:ListItem>
        <asp:ListItem Value="12:00:00">12:00</asp:ListItem>
        <asp:ListItem Value="13:00:00">13:00</asp:ListItem>
        <asp:ListItem Value="14:00:00">14:00</asp:ListItem>
        <asp:ListItem Value="15:00:00">15:00</asp:ListItem>
        <asp:ListItem Value="16:00:00">16:00</asp:ListItem>
        <asp:ListItem Value="17:00:00">17:00</asp:ListItem>
        <asp:ListItem Value="18:00:00">18:00</asp:ListItem>
        <asp:ListItem Value="19:00:00">19:00</asp:ListItem>
        <asp:ListItem Value="20:00:00">20:00</asp:ListItem>
        <asp:ListItem Value="21:00:00">21:00</asp:ListItem>
        <asp:ListItem Value="22:00:00">22:00</asp:ListItem>
        <asp:ListItem Value="23:00:00">23:00</asp:ListItem>
      </asp:RadioButtonList></td></tr>
    <tr><td><asp:Label ID="LabelPeriod" runat="server" /></td>
      <td><asp:RadioButtonList ID="RadioButtonListPeriod" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem Value="1" /><asp:ListItem Value="3" /><asp:ListItem Value="6" /><asp:ListItem Value="12" />
      </asp:RadioButtonList></td></tr>
    <tr><td><asp:Label ID="LabelPath1" runat="server" /></td><td><asp:Label ID="LabelPath2" runat="server" /></td></tr>
  </table>
  <asp:Button ID="ButtonRegister" runat="server" OnClick="ButtonRegister_Click" />
  <asp:Button ID="ButtonRefresh" runat="server" OnClick="ButtonRefresh_Click" />
  <asp:Button ID="ButtonOnDemandBackup" runat="server" OnClick="ButtonOnDemandBackup_Click" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
