<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.u2_presence" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head><title>Presence</title></head>
<body>
<form id="form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Label ID="LabelMainTitle" runat="server" Text="Presence" /></h3>

  <asp:Panel ID="TitlePanelPresenceList" runat="server">
    <asp:Image ID="ImageTitlePresenceList" runat="server" ImageUrl="../images/Web_btn_minus.bmp" />
    <asp:Label ID="LabelTitlePresenceList" runat="server" Text="Contacts" />
  </asp:Panel>
  <asp:Panel ID="PanelPresenceList" runat="server">
    <asp:UpdatePanel ID="UpdatePanelPresenceList" runat="server">
      <ContentTemplate>
        <asp:Timer ID="TimerPresence" runat="server" Interval="10000" OnTick="TimerPresence_Tick" />
        <asp:DataList ID="DataListPresenceList" runat="server" OnItemDataBound="DataListPresence_ItemDataBound"
            OnItemCommand="DataListPresenceList_ItemCommand">
          <SelectedItemStyle BackColor="LightSteelBlue" />
          <ItemTemplate>
            <asp:Image ID="ImageIM" runat="server" ImageUrl='<%# "../images/_status/Icon_" + Eval("im_status") + ".bmp" %>' />
            <asp:Image ID="ImagePhone" runat="server" ImageUrl='<%# "../images/_status/Icon_call_" + Eval("phone_status") + ".bmp" %>' />
            <asp:LinkButton ID="LinkButtonSelect" runat="server" CommandName="Select" Text='<%# Eval("first_name") %>' />
            (<%# Eval("user_id") %>) <%# Eval("desktop_phone1") %> <%# Eval("email_address1") %>
            <i><%# Eval("user_definedstring") %></i>
          </ItemTemplate>
        </asp:DataList>
        <asp:Button ID="ButtonPresenceListRefresh" runat="server" Text="Refresh" OnClick="ButtonPresenceListRefresh_Click" />
        <asp:Label ID="LabelInfo" runat="server" ForeColor="Red" />
      </ContentTemplate>
    </asp:UpdatePanel>
  </asp:Panel>
  <cc1:CollapsiblePanelExtender ID="cpe3" runat="server" TargetControlID="PanelPresenceList"
      ExpandControlID="TitlePanelPresenceList" CollapseControlID="TitlePanelPresenceList" ImageControlID="ImageTitlePresenceList"
      ExpandedImage="../images/Web_btn_minus.bmp" CollapsedImage="../images/Web_btn_plus.bmp" SuppressPostBack="true" />
</form>
</body>
</html>
