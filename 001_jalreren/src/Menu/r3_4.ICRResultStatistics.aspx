<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.r3_4_ICRResultStatistics" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>ICR Result Statistics</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr>
      <td>
        <asp:RadioButton ID="RadioButtonAllUser" runat="server" GroupName="User" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButtonAllUser_CheckedChanged" />
        <asp:RadioButton ID="RadioButtonSelectUser" runat="server" GroupName="User" AutoPostBack="true" OnCheckedChanged="RadioButtonSelectUser_CheckedChanged" />
        <asp:Label ID="LabelUser" runat="server" /><asp:Literal ID="LiteralUserKey" runat="server" Visible="false" />
        <asp:Button ID="ButtonChangeUser" runat="server" Visible="false" OnClick="ButtonChangeUser_Click" />
        <asp:Label ID="LabelTemp" runat="server" />
      </td>
    </tr>
    <tr>
      <td>
        <asp:RadioButton ID="RadioButtonDaily" runat="server" GroupName="Period" Checked="true" />
        <asp:RadioButton ID="RadioButtonMonthly" runat="server" GroupName="Period" />
        <asp:TextBox ID="TextBoxInputDate" runat="server" />
        <asp:Button ID="ButtonQuery" runat="server" OnClick="ButtonQuery_Click" />
        <asp:CheckBox ID="CheckBoxIncludeEmptyRow" runat="server" />
        <asp:Button ID="ButtonExport" runat="server" OnClick="ButtonExport_Click" />
      </td>
    </tr>
  </table>
  <asp:Panel ID="PanelSelectUser" runat="server" Visible="false">
    <asp:Label ID="LabelInputName" runat="server" />
    <asp:TextBox ID="TextBoxInputName" runat="server" />
    <asp:Button ID="ButtonSearchInputName" runat="server" OnClick="ButtonSearchInputName_Click" />
    <asp:RadioButtonList ID="RadioButtonListSelectUser" runat="server" />
    <asp:Button ID="ButtonOK" runat="server" Visible="false" OnClick="ButtonOK_Click" />
    <asp:Button ID="ButtonCancel" runat="server" Visible="false" OnClick="ButtonCancel_Click" />
  </asp:Panel>
  <asp:Table ID="Table1" runat="server" GridLines="Both" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
