<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m23_2_UserFeatureRestriction" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>User Feature Restriction Templates</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonRefresh" runat="server" CausesValidation="false" OnClick="ButtonRefresh_Click" />
    <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
  </p>
  <table>
    <tr><td><asp:Label ID="LabelKey" runat="server" Visible="false" /><asp:Label ID="LabelTemplate" runat="server" /></td>
      <td colspan="2"><asp:DropDownList ID="DropDownListTemplate" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownListTemplate_SelectedIndexChanged">
        <asp:ListItem Value="1">Template 1</asp:ListItem>
        <asp:ListItem Value="2">Template 2</asp:ListItem>
        <asp:ListItem Value="3">Template 3</asp:ListItem>
        <asp:ListItem Value="4">Template 4</asp:ListItem>
        <asp:ListItem Value="5">Template 5</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBoxAllChecked" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBoxAllChecked_CheckedChanged" /></td></tr>
    <tr><td><asp:Label ID="LabelDescription" runat="server" /></td>
      <td colspan="2"><asp:TextBox ID="TextBoxDescription" runat="server" Columns="40" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidatorDescription" runat="server" ControlToValidate="TextBoxDescription" Text="*" Display="Dynamic" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_presence_video_status" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_presence_schedule_status" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_presence_remote_monitoring_status" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_icr" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_remote_call_forward" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_group_call" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_meetme_conference_call" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_scheduled_dial" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_record_call" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_flexible_button" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_voice_mail_selection" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_step_call" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_playback_wave_file" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_send_sms" runat="server" /></td></tr>
    <tr><td><asp:Label ID="Label_presence_entry_count" runat="server" /></td><td><asp:TextBox ID="TextBox_presence_entry_count" runat="server" Columns="6" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator_presence_entry_count" runat="server" ControlToValidate="TextBox_presence_entry_count" Text="*" Display="Dynamic" />
      <asp:RangeValidator ID="RangeValidator_presence_entry_count" runat="server" ControlToValidate="TextBox_presence_entry_count" Type="Integer" MinimumValue="1" MaximumValue="1" Text="*" Display="Dynamic" /></td><td><asp:Label ID="Label_presence_entry_count_range" runat="server" /></td></tr>
    <tr><td><asp:Label ID="Label_private_contact_entry_count" runat="server" /></td><td><asp:TextBox ID="TextBox_private_contact_entry_count" runat="server" Columns="6" /></td><td><asp:Label ID="Label_private_contact_entry_count_range" runat="server" /></td></tr>
    <tr><td><asp:Label ID="Label_icr_scenario_count" runat="server" /></td><td><asp:TextBox ID="TextBox_icr_scenario_count" runat="server" Columns="6" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator_icr_scenario_count" runat="server" ControlToValidate="TextBox_icr_scenario_count" Text="*" Display="Dynamic" />
      <asp:RangeValidator ID="RangeValidator_icr_scenario_count" runat="server" ControlToValidate="TextBox_icr_scenario_count" Type="Integer" MinimumValue="1" MaximumValue="1" Text="*" Display="Dynamic" /></td><td><asp:Label ID="Label_icr_scenario_count_range" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_call_memo" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_call_pickup" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_meetme_chattingroom" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_application_sharing" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_desktop_sharing" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_whiteboard" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_file_send" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_normal_video" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_video_format_qcif" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_video_format_cif" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_video_format_vga" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_presentation_mode" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_allow_remote_monitoring" runat="server" /></td></tr>
    <tr><td><asp:Label ID="Label_file_send_maximum_size" runat="server" /></td><td><asp:TextBox ID="TextBox_file_send_maximum_size" runat="server" Columns="6" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator_file_send_maximum_size" runat="server" ControlToValidate="TextBox_file_send_maximum_size" Text="*" Display="Dynamic" />
      <asp:RangeValidator ID="RangeValidator_file_send_maximum_size" runat="server" ControlToValidate="TextBox_file_send_maximum_size" Type="Integer" MinimumValue="1" MaximumValue="1" Text="*" Display="Dynamic" /></td><td><asp:Label ID="Label_file_send_maximum_size_range" runat="server" /></td></tr>
    <tr><td><asp:Label ID="Label_schedule_appointment_entry_count" runat="server" /></td><td><asp:TextBox ID="TextBox_schedule_appointment_entry_count" runat="server" Columns="6" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator_schedule_appointment_entry_count" runat="server" ControlToValidate="TextBox_schedule_appointment_entry_count" Text="*" Display="Dynamic" />
      <asp:RangeValidator ID="RangeValidator_schedule_appointment_entry_count" runat="server" ControlToValidate="TextBox_schedule_appointment_entry_count" Type="Integer" MinimumValue="1" MaximumValue="1" Text="*" Display="Dynamic" /></td><td><asp:Label ID="Label_schedule_appointment_entry_count_range" runat="server" /></td></tr>
    <tr><td colspan="3"><asp:CheckBox ID="CheckBox_restricted_feature_invisible" runat="server" /></td></tr>
  </table>
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
