<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m29_1_MobileAudioSettingByPhoneModel" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Mobile Audio Setting by Phone Model</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <asp:Label ID="LabelKey" runat="server" Visible="false" />
  <asp:CheckBox ID="CheckBoxAll" runat="server" /> <asp:CheckBox ID="CheckBoxAllChecked" runat="server" />
  <table>
    <tr><td><asp:Label ID="LabelModelName" runat="server" /></td><td><asp:TextBox ID="TextBoxModelName" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><asp:Label ID="LabelModelDesc" runat="server" /></td><td><asp:TextBox ID="TextBoxModelDesc" runat="server" ReadOnly="true" /></td></tr>
  </table>
  <asp:RadioButtonList ID="RadioButtonListMobileAudioSetting" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonListMobileAudioSetting_SelectedIndexChanged">
    <asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" Selected="True" />
  </asp:RadioButtonList>
  <asp:Panel ID="PanelEarpieceMode" runat="server">
    <asp:Panel ID="Panel1" runat="server"><table>
      <tr><td colspan="2"><asp:CheckBoxList ID="CheckBoxList1" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="CheckBoxList1_SelectedIndexChanged"><asp:ListItem Value="0" /><asp:ListItem Value="1" /></asp:CheckBoxList></td></tr>
      <tr><td colspan="2"><asp:DropDownList ID="DropDownListNS" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" /><asp:ListItem Value="6" /></asp:DropDownList></td></tr>
      <tr><td colspan="2"><asp:DropDownList ID="DropDownListAGC" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /></asp:DropDownList></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="Panel2" runat="server"><table>
      <tr><td colspan="2"><asp:RadioButtonList ID="RadioButtonListEC" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonListEC_SelectedIndexChanged"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /></asp:RadioButtonList></td></tr>
      <tr><td colspan="2"><asp:DropDownList ID="DropDownListAECMEC" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /></asp:DropDownList>
        <asp:CheckBox ID="CheckBoxCNG" runat="server" /><asp:Label ID="LabelUseCNG" runat="server" /></td></tr>
      <tr><td colspan="2"><asp:DropDownList ID="DropDownListAESEC" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" /><asp:ListItem Value="6" /></asp:DropDownList>
        <asp:Label ID="LabelAESSaturation" runat="server" /><asp:DropDownList ID="DropDownListSaturation" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList></td></tr>
    </table></asp:Panel>
  </asp:Panel>
  <asp:Panel ID="PanelSpeakerMode" runat="server">
    <table>
      <tr><td colspan="2"><asp:CheckBoxList ID="CheckBoxList2" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="CheckBoxList2_SelectedIndexChanged"><asp:ListItem Value="0" /><asp:ListItem Value="1" /></asp:CheckBoxList></td></tr>
      <tr><td colspan="2"><asp:DropDownList ID="DropDownListNS2" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" /><asp:ListItem Value="6" /></asp:DropDownList></td></tr>
      <tr><td colspan="2"><asp:DropDownList ID="DropDownListAGC2" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /></asp:DropDownList></td></tr>
    </table>
    <table>
      <tr><td colspan="2"><asp:RadioButtonList ID="RadioButtonListEC2" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonListEC2_SelectedIndexChanged"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /></asp:RadioButtonList></td></tr>
      <tr><td colspan="2"><asp:DropDownList ID="DropDownListAECMEC2" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /></asp:DropDownList>
        <asp:CheckBox ID="CheckBoxCNG2" runat="server" /><asp:Label ID="LabelUseCNG2" runat="server" /></td></tr>
      <tr><td colspan="2"><asp:DropDownList ID="DropDownListAESEC2" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" /><asp:ListItem Value="6" /></asp:DropDownList>
        <asp:Label ID="LabelAESSaturation2" runat="server" /><asp:DropDownList ID="DropDownListSaturation2" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList></td></tr>
    </table>
  </asp:Panel>
  <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
  <asp:Button ID="ButtonCancel" runat="server" CausesValidation="false" OnClick="ButtonCancel_Click" />
  <asp:Button ID="ButtonRefresh" runat="server" CausesValidation="false" OnClick="ButtonRefresh_Click" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
