<%@ Control Language="C#" AutoEventWireup="true" Inherits="NavTreeMenu.XMLNavTreeMenu" %>
<asp:PlaceHolder ID="myPlaceHolder" runat="server" />
