<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m23_MultiWebLink" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>User Feature Restriction</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <table>
    <tr>
      <td><asp:RadioButton ID="RadioButtonAllUser" runat="server" GroupName="User" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButtonAllUser_CheckedChanged" /></td>
      <td><asp:RadioButton ID="RadioButtonSelectUser" runat="server" GroupName="User" AutoPostBack="true" OnCheckedChanged="RadioButtonSelectUser_CheckedChanged" /></td>
      <td><asp:TextBox ID="TextBoxUser" runat="server" Enabled="false" /></td>
      <td><asp:Button ID="ButtonSearch" runat="server" Enabled="false" OnClick="ButtonSearch_Click" /></td>
      <td><asp:Button ID="ButtonQuery" runat="server" OnClick="ButtonQuery_Click" /></td>
      <td><asp:Button ID="ButtonRefresh" runat="server" OnClick="ButtonRefresh_Click1" /></td>
    </tr>
  </table>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" CellPadding="2" OnPageIndexChanged="DataGrid1_PageIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn><ItemTemplate><asp:Button ID="ButtonEdit" runat="server" CommandName="Edit" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="client_key" HeaderText="Key" />
      <asp:BoundColumn DataField="user_id" HeaderText="Login ID" />
      <asp:BoundColumn DataField="first_name" HeaderText="Name" />
      <asp:TemplateColumn HeaderText="Presence entries"><ItemTemplate><asp:Label ID="Label_presence_entry_count" runat="server" Text='<%# Eval("presence_entry_count") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Presence video"><ItemTemplate><asp:CheckBox ID="CheckBox_presence_video_status" runat="server" Checked='<%# Eval("presence_video_status") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Presence schedule"><ItemTemplate><asp:CheckBox ID="CheckBox_presence_schedule_status" runat="server" Checked='<%# Eval("presence_schedule_status") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Presence remote monitoring"><ItemTemplate><asp:CheckBox ID="CheckBox_presence_remote_monitoring_status" runat="server" Checked='<%# Eval("presence_remote_monitoring_status") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Private contacts"><ItemTemplate><asp:Label ID="Label_private_contact_entry_count" runat="server" Text='<%# Eval("private_contact_entry_count") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="ICR"><ItemTemplate><asp:CheckBox ID="CheckBox_call_allow_icr" runat="server" Checked='<%# Eval("allow_icr") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="ICR scenarios"><ItemTemplate><asp:Label ID="Label_icr_scenario_entry_count" runat="server" Text='<%# Eval("icr_scenario_entry_count") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Remote call forward"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_remote_call_forward" runat="server" Checked='<%# Eval("allow_remote_call_forward") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Group call"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_group_call" runat="server" Checked='<%# Eval("allow_group_call") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Meet-me conference"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_meetme_conference_call" runat="server" Checked='<%# Eval("allow_meetme_conference_call") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Scheduled dial"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_scheduled_dial" runat="server" Checked='<%# Eval("allow_scheduled_dial") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Record call"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_record_call" runat="server" Checked='<%# Eval("allow_record_call") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Flexible button"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_flexible_button" runat="server" Checked='<%# Eval("allow_flexible_button") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Voice mail selection"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_voice_mail_selection" runat="server" Checked='<%# Eval("allow_voice_mail_selection") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Step call"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_step_call" runat="server" Checked='<%# Eval("allow_step_call") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Play wave file"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_playback_wave_file" runat="server" Checked='<%# Eval("allow_playback_wave_file") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="SMS"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_send_sms" runat="server" Checked='<%# Eval("allow_send_sms") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Call memo"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_call_memo" runat="server" Checked='<%# Eval("allow_call_memo") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Call pickup"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_call_pickup" runat="server" Checked='<%# Eval("allow_call_pickup") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Chatting room"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_meetme_chattingroom" runat="server" Checked='<%# Eval("allow_meetme_chattingroom") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Application sharing"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_application_sharing" runat="server" Checked='<%# Eval("allow_application_sharing") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Desktop sharing"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_desktop_sharing" runat="server" Checked='<%# Eval("allow_desktop_sharing") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Whiteboard"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_whiteboard" runat="server" Checked='<%# Eval("allow_whiteboard") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="File send"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_file_send" runat="server" Checked='<%# Eval("allow_file_send") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="File size (MB)"><ItemTemplate><asp:Label ID="Label_file_send_maximum_size" runat="server" Text='<%# Eval("file_send_maximum_size") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Appointments"><ItemTemplate><asp:Label ID="Label_schedule_appointment_entry_count" runat="server" Text='<%# Eval("schedule_appointment_entry_count") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Video"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_normal_video" runat="server" Checked='<%# Eval("allow_normal_video") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="QCIF"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_video_format_qcif" runat="server" Checked='<%# Eval("allow_video_format_qcif") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="CIF"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_video_format_cif" runat="server" Checked='<%# Eval("allow_video_format_cif") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="VGA"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_video_format_vga" runat="server" Checked='<%# Eval("allow_video_format_vga") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Presentation"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_presentation_mode" runat="server" Checked='<%# Eval("allow_presentation_mode") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Remote monitoring"><ItemTemplate><asp:CheckBox ID="CheckBox_allow_remote_monitoring" runat="server" Checked='<%# Eval("allow_remote_monitoring") %>' /></ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Hide restricted"><ItemTemplate><asp:CheckBox ID="CheckBox_restricted_feature_invisible" runat="server" Checked='<%# Eval("restricted_feature_invisible") %>' /></ItemTemplate></asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <asp:Label ID="LabelInfo" runat="server" />
</form>
</body>
</html>
