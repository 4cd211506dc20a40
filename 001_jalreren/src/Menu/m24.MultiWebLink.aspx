<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.Menu.m24_MultiWebLink" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>Multi Web Link</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:Button ID="ButtonRestore" runat="server" CausesValidation="false" OnClick="ButtonRestore_Click" />
    <asp:Button ID="ButtonPreview" runat="server" CausesValidation="false" Visible="false" OnClick="ButtonPreview_Click" />
    <a id="PreviewLink" runat="server" href="FormMultiWebLink.aspx?userid=administrator" target="_blank"></a>
  </p>
  <table>
    <tr><th colspan="2" align="left"><asp:Label ID="Label_BG_Main" runat="server" /></th></tr>
    <tr><td><asp:Label ID="Label_Background_Color" runat="server" /></td><td><asp:DropDownList ID="DropDownListBackgroundColor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownListBackgroundColor_SelectedIndexChanged">
        <asp:ListItem>AliceBlue</asp:ListItem>
        <asp:ListItem>AntiqueWhite</asp:ListItem>
        <asp:ListItem>Aqua</asp:ListItem>
        <asp:ListItem>Aquamarine</asp:ListItem>
        <asp:ListItem>Azure</asp:ListItem>
        <asp:ListItem>Beige</asp:ListItem>
        <asp:ListItem>Bisque</asp:ListItem>
        <asp:ListItem>Black</asp:ListItem>
        <asp:ListItem>BlanchedAlmond</asp:ListItem>
        <asp:ListItem>Blue</asp:ListItem>
        <asp:ListItem>BlueViolet</asp:ListItem>
        <asp:ListItem>Brown</asp:ListItem>
        <asp:ListItem>BurlyWood</asp:ListItem>
        <asp:ListItem>CadetBlue</asp:ListItem>
        <asp:ListItem>Chartreuse</asp:ListItem>
        <asp:ListItem>Chocolate</asp:ListItem>
        <asp:ListItem>Coral</asp:ListItem>
        <asp:ListItem>CornflowerBlue</asp:ListItem>
        <asp:ListItem>Cornsilk</asp:ListItem>
        <asp:ListItem>Crimson</asp:ListItem>
        <asp:ListItem>Cyan</asp:ListItem>
        <asp:ListItem>DarkBlue</asp:ListItem>
        <asp:ListItem>DarkCyan</asp:ListItem>
        <asp:ListItem>DarkGoldenrod</asp:ListItem>
        <asp:ListItem>DarkGray</asp:ListItem>
        <asp:ListItem>DarkGreen</asp:ListItem>
        <asp:ListItem>DarkKhaki</asp:ListItem>
        <asp:ListItem>DarkMagenta</asp:ListItem>
        <asp:ListItem>DarkOliveGreen</asp:ListItem>
        <asp:ListItem>DarkOrange</asp:ListItem>
        <asp:ListItem>DarkOrchid</asp:ListItem>
        <asp:ListItem>DarkRed</asp:ListItem>
        <asp:ListItem>DarkSalmon</asp:ListItem>
        <asp:ListItem>DarkSeaGreen</asp:ListItem>
        <asp:ListItem>DarkSlateBlue</asp:ListItem>
        <asp:ListItem>DarkSlateGray</asp:ListItem>
        <asp:ListItem>DarkTurquoise</asp:ListItem>
        <asp:ListItem>DarkViolet</asp:ListItem>
        <asp:ListItem>DeepPink</asp:ListItem>
        <asp:ListItem>DeepSkyBlue</asp:ListItem>
        <asp:ListItem>DimGray</asp:ListItem>
        <asp:ListItem>DodgerBlue</asp:ListItem>
        <asp:ListItem>Firebrick</asp:ListItem>
        <asp:ListItem>FloralWhite</asp:ListItem>
        <asp:ListItem>ForestGreen</asp:ListItem>
        <asp:ListItem>Fuchsia</asp:ListItem>
        <asp:ListItem>Gainsboro</asp:ListItem>
        <asp:ListItem>GhostWhite</asp:ListItem>
        <asp:ListItem>Gold</asp:ListItem>
        <asp:ListItem>Goldenrod</asp:ListItem>
        <asp:ListItem>Gray</asp:ListItem>
        <asp:ListItem>Green</asp:ListItem>
        <asp:ListItem>GreenYellow</asp:ListItem>
        <asp:ListItem>Honeydew</asp:ListItem>
        <asp:ListItem>HotPink</asp:ListItem>
        <asp:ListItem>IndianRed</asp:ListItem>
        <asp:ListItem>Indigo</asp:ListItem>
        <asp:ListItem>Ivory</asp:ListItem>
        <asp:ListItem>Khaki</asp:ListItem>
        <asp:ListItem>Lavender</asp:ListItem>
        <asp:ListItem>LavenderBlush</asp:ListItem>
        <asp:ListItem>LawnGreen</asp:ListItem>
        <asp:ListItem>LemonChiffon</asp:ListItem>
        <asp:ListItem>LightBlue</asp:ListItem>
        <asp:ListItem>LightCoral</asp:ListItem>
        <asp:ListItem>LightCyan</asp:ListItem>
        <asp:ListItem>LightGoldenrodYellow</asp:ListItem>
        <asp:ListItem>LightGray</asp:ListItem>
        <asp:ListItem>LightGreen</asp:ListItem>
        <asp:ListItem>LightPink</asp:ListItem>
        <asp:ListItem>LightSalmon</asp:ListItem>
        <asp:ListItem>LightSeaGreen</asp:ListItem>
        <asp:ListItem>LightSkyBlue</asp:ListItem>
        <asp:ListItem>LightSlateGray</asp:ListItem>
        <asp:ListItem>LightSteelBlue</asp:ListItem>
        <asp:ListItem>LightYellow</asp:ListItem>
        <asp:ListItem>Lime</asp:ListItem>
        <asp:ListItem>LimeGreen</asp:ListItem>
        <asp:ListItem>Linen</asp:ListItem>
        <asp:ListItem>Magenta</asp:ListItem>
        <asp:ListItem>Maroon</asp:ListItem>
        <asp:ListItem>MediumAquamarine</asp:ListItem>
        <asp:ListItem>MediumBlue</asp:ListItem>
        <asp:ListItem>MediumOrchid</asp:ListItem>
        <asp:ListItem>MediumPurple</asp:ListItem>
        <asp:ListItem>MediumSeaGreen</asp:ListItem>
        <asp:ListItem>MediumSlateBlue</asp:ListItem>
        <asp:ListItem>MediumSpringGreen</asp:ListItem>
        <asp:ListItem>MediumTurquoise</asp:ListItem>
        <asp:ListItem>MediumVioletRed</asp:ListItem>
        <asp:ListItem>MidnightBlue</asp:ListItem>
        <asp:ListItem>MintCream</asp:ListItem>
        <asp:ListItem>MistyRose</asp:ListItem>
        <asp:ListItem>Moccasin</asp:ListItem>
        <asp:ListItem>NavajoWhite</asp:ListItem>
        <asp:ListItem>Navy</asp:ListItem>
        <asp:ListItem>OldLace</asp:ListItem>
        <asp:ListItem>Olive</asp:ListItem>
        <asp:ListItem>OliveDrab</asp:ListItem>
        <asp:ListItem>Orange</asp:ListItem>
        <asp:ListItem>OrangeRed</asp:ListItem>
        <asp:ListItem>Orchid</asp:ListItem>
        <asp:ListItem>PaleGoldenrod</asp:ListItem>
        <asp:ListItem>PaleGreen</asp:ListItem>
        <asp:ListItem>PaleTurquoise</asp:ListItem>
        <asp:ListItem>PaleVioletRed</asp:ListItem>
        <asp:ListItem>PapayaWhip</asp:ListItem>
        <asp:ListItem>PeachPuff</asp:ListItem>
        <asp:ListItem>Peru</asp:ListItem>
        <asp:ListItem>Pink</asp:ListItem>
        <asp:ListItem>Plum</asp:ListItem>
        <asp:ListItem>PowderBlue</asp:ListItem>
        <asp:ListItem>Purple</asp:ListItem>
        <asp:ListItem>Red</asp:ListItem>
        <asp:ListItem>RosyBrown</asp:ListItem>
        <asp:ListItem>RoyalBlue</asp:ListItem>
        <asp:ListItem>SaddleBrown</asp:ListItem>
        <asp:ListItem>Salmon</asp:ListItem>
        <asp:ListItem>SandyBrown</asp:ListItem>
        <asp:ListItem>SeaGreen</asp:ListItem>
        <asp:ListItem>SeaShell</asp:ListItem>
        <asp:ListItem>Sienna</asp:ListItem>
        <asp:ListItem>Silver</asp:ListItem>
        <asp:ListItem>SkyBlue</asp:ListItem>
        <asp:ListItem>SlateBlue</asp:ListItem>
        <asp:ListItem>SlateGray</asp:ListItem>
        <asp:ListItem>Snow</asp:ListItem>
        <asp:ListItem>SpringGreen</asp:ListItem>
        <asp:ListItem>SteelBlue</asp:ListItem>
        <asp:ListItem>Tan</asp:ListItem>
        <asp:ListItem>Teal</asp:ListItem>
        <asp:ListItem>Thistle</asp:ListItem>
        <asp:ListItem>Tomato</asp:ListItem>
        <asp:ListItem>Turquoise</asp:ListItem>
        <asp:ListItem>Violet</asp:ListItem>
        <asp:ListItem>Wheat</asp:ListItem>
        <asp:ListItem>White</asp:ListItem>
        <asp:ListItem>WhiteSmoke</asp:ListItem>
        <asp:ListItem>Yellow</asp:ListItem>
        <asp:ListItem>YellowGreen</asp:ListItem>
      </asp:DropDownList> <asp:TextBox ID="TextBox_Background_Color" runat="server" ReadOnly="true" Columns="2" TabIndex="-1" /></td></tr>
    <tr><td></td><td><asp:CheckBox ID="CheckBox_hr_top" runat="server" OnCheckedChanged="CheckBox_hr_top_CheckedChanged" /></td></tr>
    <tr><td></td><td><asp:CheckBox ID="CheckBox_hr_bottom" runat="server" /></td></tr>
    <tr><th colspan="2" align="left"><asp:Label ID="Label_Title_Main" runat="server" /></th></tr>
    <tr><td><asp:Label ID="Label_title_text" runat="server" /></td><td><asp:TextBox ID="TextBox_title_text" runat="server" Columns="30" /></td></tr>
    <tr><td><asp:Label ID="Label_title_align" runat="server" /></td><td><asp:DropDownList ID="DropDownList_title_align" runat="server">
        <asp:ListItem Value="left">Left</asp:ListItem>
        <asp:ListItem Value="right">Right</asp:ListItem>
        <asp:ListItem Value="center">Center</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td><asp:Label ID="Label_title_font" runat="server" /></td><td><asp:TextBox ID="TextBox_title_font" runat="server" Columns="30" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator_title_font" runat="server" ControlToValidate="TextBox_title_font" Text="*" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="Label_title_font_size" runat="server" /></td><td><asp:TextBox ID="TextBox_title_font_size" runat="server" Columns="4" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator_title_font_size" runat="server" ControlToValidate="TextBox_title_font_size" Text="*" Display="Dynamic" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator_title_font_size" runat="server" ControlToValidate="TextBox_title_font_size" ValidationExpression="\d+" Text="*" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="Label_title_font_color" runat="server" /></td><td><asp:DropDownList ID="DropDownList_title_font_color" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList_title_font_color_SelectedIndexChanged">
        <asp:ListItem>AliceBlue</asp:ListItem>
        <asp:ListItem>AntiqueWhite</asp:ListItem>
        <asp:ListItem>Aqua</asp:ListItem>
        <asp:ListItem>Aquamarine</asp:ListItem>
        <asp:ListItem>Azure</asp:ListItem>
        <asp:ListItem>Beige</asp:ListItem>
        <asp:ListItem>Bisque</asp:ListItem>
        <asp:ListItem>Black</asp:ListItem>
        <asp:ListItem>BlanchedAlmond</asp:ListItem>
        <asp:ListItem>Blue</asp:ListItem>
        <asp:ListItem>BlueViolet</asp:ListItem>
        <asp:ListItem>Brown</asp:ListItem>
        <asp:ListItem>BurlyWood</asp:ListItem>
        <asp:ListItem>CadetBlue</asp:ListItem>
        <asp:ListItem>Chartreuse</asp:ListItem>
        <asp:ListItem>Chocolate</asp:ListItem>
        <asp:ListItem>Coral</asp:ListItem>
        <asp:ListItem>CornflowerBlue</asp:ListItem>
        <asp:ListItem>Cornsilk</asp:ListItem>
        <asp:ListItem>Crimson</asp:ListItem>
        <asp:ListItem>Cyan</asp:ListItem>
        <asp:ListItem>DarkBlue</asp:ListItem>
        <asp:ListItem>DarkCyan</asp:ListItem>
        <asp:ListItem>DarkGoldenrod</asp:ListItem>
        <asp:ListItem>DarkGray</asp:ListItem>
        <asp:ListItem>DarkGreen</asp:ListItem>
        <asp:ListItem>DarkKhaki</asp:ListItem>
        <asp:ListItem>DarkMagenta</asp:ListItem>
        <asp:ListItem>DarkOliveGreen</asp:ListItem>
        <asp:ListItem>DarkOrange</asp:ListItem>
        <asp:ListItem>DarkOrchid</asp:ListItem>
        <asp:ListItem>DarkRed</asp:ListItem>
        <asp:ListItem>DarkSalmon</asp:ListItem>
        <asp:ListItem>DarkSeaGreen</asp:ListItem>
        <asp:ListItem>DarkSlateBlue</asp:ListItem>
        <asp:ListItem>DarkSlateGray</asp:ListItem>
        <asp:ListItem>DarkTurquoise</asp:ListItem>
        <asp:ListItem>DarkViolet</asp:ListItem>
        <asp:ListItem>DeepPink</asp:ListItem>
        <asp:ListItem>DeepSkyBlue</asp:ListItem>
        <asp:ListItem>DimGray</asp:ListItem>
        <asp:ListItem>DodgerBlue</asp:ListItem>
        <asp:ListItem>Firebrick</asp:ListItem>
        <asp:ListItem>FloralWhite</asp:ListItem>
        <asp:ListItem>ForestGreen</asp:ListItem>
        <asp:ListItem>Fuchsia</asp:ListItem>
        <asp:ListItem>Gainsboro</asp:ListItem>
        <asp:ListItem>GhostWhite</asp:ListItem>
        <asp:ListItem>Gold</asp:ListItem>
        <asp:ListItem>Goldenrod</asp:ListItem>
        <asp:ListItem>Gray</asp:ListItem>
        <asp:ListItem>Green</asp:ListItem>
        <asp:ListItem>GreenYellow</asp:ListItem>
        <asp:ListItem>Honeydew</asp:ListItem>
        <asp:ListItem>HotPink</asp:ListItem>
        <asp:ListItem>IndianRed</asp:ListItem>
        <asp:ListItem>Indigo</asp:ListItem>
        <asp:ListItem>Ivory</asp:ListItem>
        <asp:ListItem>Khaki</asp:ListItem>
        <asp:ListItem>Lavender</asp:ListItem>
        <asp:ListItem>LavenderBlush</asp:ListItem>
        <asp:ListItem>LawnGreen</asp:ListItem>
        <asp:ListItem>LemonChiffon</asp:ListItem>
        <asp:ListItem>LightBlue</asp:ListItem>
        <asp:ListItem>LightCoral</asp:ListItem>
        <asp:ListItem>LightCyan</asp:ListItem>
        <asp:ListItem>LightGoldenrodYellow</asp:ListItem>
        <asp:ListItem>LightGray</asp:ListItem>
        <asp:ListItem>LightGreen</asp:ListItem>
        <asp:ListItem>LightPink</asp:ListItem>
        <asp:ListItem>LightSalmon</asp:ListItem>
        <asp:ListItem>LightSeaGreen</asp:ListItem>
        <asp:ListItem>LightSkyBlue</asp:ListItem>
        <asp:ListItem>LightSlateGray</asp:ListItem>
        <asp:ListItem>LightSteelBlue</asp:ListItem>
        <asp:ListItem>LightYellow</asp:ListItem>
        <asp:ListItem>Lime</asp:ListItem>
        <asp:ListItem>LimeGreen</asp:ListItem>
        <asp:ListItem>Linen</asp:ListItem>
        <asp:ListItem>Magenta</asp:ListItem>
        <asp:ListItem>Maroon</asp:ListItem>
        <asp:ListItem>MediumAquamarine</asp:ListItem>
        <asp:ListItem>MediumBlue</asp:ListItem>
        <asp:ListItem>MediumOrchid</asp:ListItem>
        <asp:ListItem>MediumPurple</asp:ListItem>
        <asp:ListItem>MediumSeaGreen</asp:ListItem>
        <asp:ListItem>MediumSlateBlue</asp:ListItem>
        <asp:ListItem>MediumSpringGreen</asp:ListItem>
        <asp:ListItem>MediumTurquoise</asp:ListItem>
        <asp:ListItem>MediumVioletRed</asp:ListItem>
        <asp:ListItem>MidnightBlue</asp:ListItem>
        <asp:ListItem>MintCream</asp:ListItem>
        <asp:ListItem>MistyRose</asp:ListItem>
        <asp:ListItem>Moccasin</asp:ListItem>
        <asp:ListItem>NavajoWhite</asp:ListItem>
        <asp:ListItem>Navy</asp:ListItem>
        <asp:ListItem>OldLace</asp:ListItem>
        <asp:ListItem>Olive</asp:ListItem>
        <asp:ListItem>OliveDrab</asp:ListItem>
        <asp:ListItem>Orange</asp:ListItem>
        <asp:ListItem>OrangeRed</asp:ListItem>
        <asp:ListItem>Orchid</asp:ListItem>
        <asp:ListItem>PaleGoldenrod</asp:ListItem>
        <asp:ListItem>PaleGreen</asp:ListItem>
        <asp:ListItem>PaleTurquoise</asp:ListItem>
        <asp:ListItem>PaleVioletRed</asp:ListItem>
        <asp:ListItem>PapayaWhip</asp:ListItem>
        <asp:ListItem>PeachPuff</asp:ListItem>
        <asp:ListItem>Peru</asp:ListItem>
        <asp:ListItem>Pink</asp:ListItem>
        <asp:ListItem>Plum</asp:ListItem>
        <asp:ListItem>PowderBlue</asp:ListItem>
        <asp:ListItem>Purple</asp:ListItem>
        <asp:ListItem>Red</asp:ListItem>
        <asp:ListItem>RosyBrown</asp:ListItem>
        <asp:ListItem>RoyalBlue</asp:ListItem>
        <asp:ListItem>SaddleBrown</asp:ListItem>
        <asp:ListItem>Salmon</asp:ListItem>
        <asp:ListItem>SandyBrown</asp:ListItem>
        <asp:ListItem>SeaGreen</asp:ListItem>
        <asp:ListItem>SeaShell</asp:ListItem>
        <asp:ListItem>Sienna</asp:ListItem>
        <asp:ListItem>Silver</asp:ListItem>
        <asp:ListItem>SkyBlue</asp:ListItem>
        <asp:ListItem>SlateBlue</asp:ListItem>
        <asp:ListItem>SlateGray</asp:ListItem>
        <asp:ListItem>Snow</asp:ListItem>
        <asp:ListItem>SpringGreen</asp:ListItem>
        <asp:ListItem>SteelBlue</asp:ListItem>
        <asp:ListItem>Tan</asp:ListItem>
        <asp:ListItem>Teal</asp:ListItem>
        <asp:ListItem>Thistle</asp:ListItem>
        <asp:ListItem>Tomato</asp:ListItem>
        <asp:ListItem>Turquoise</asp:ListItem>
        <asp:ListItem>Violet</asp:ListItem>
        <asp:ListItem>Wheat</asp:ListItem>
        <asp:ListItem>White</asp:ListItem>
        <asp:ListItem>WhiteSmoke</asp:ListItem>
        <asp:ListItem>Yellow</asp:ListItem>
        <asp:ListItem>YellowGreen</asp:ListItem>
      </asp:DropDownList> <asp:TextBox ID="TextBox_title_font_color" runat="server" ReadOnly="true" Columns="2" TabIndex="-1" /></td></tr>
    <tr><td></td><td><asp:CheckBox ID="CheckBox_title_font_italic" runat="server" /></td></tr>
    <tr><td></td><td><asp:CheckBox ID="CheckBox_title_font_bold" runat="server" /></td></tr>
    <tr><td><asp:Label ID="Label_title_image_url" runat="server" /></td><td><asp:TextBox ID="TextBox_title_image_url" runat="server" Columns="50" /></td></tr>
    <tr><th colspan="2" align="left"><asp:Label ID="Label_Link_Main" runat="server" /></th></tr>
    <tr><td><asp:Label ID="Label_link_align" runat="server" /></td><td><asp:DropDownList ID="DropDownList_link_align" runat="server">
        <asp:ListItem Value="left">Left</asp:ListItem>
        <asp:ListItem Value="right">Right</asp:ListItem>
        <asp:ListItem Value="center">Center</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td><asp:Label ID="Label_link_arrange" runat="server" /></td><td><asp:DropDownList ID="DropDownList_link_arrange" runat="server">
        <asp:ListItem Value="Horizontal">Horizontal</asp:ListItem>
        <asp:ListItem Value="Vertical">Vertical</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td><asp:Label ID="Label_link_image_width" runat="server" /></td><td><asp:TextBox ID="TextBox_link_image_width" runat="server" Columns="4" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator_link_image_width" runat="server" ControlToValidate="TextBox_link_image_width" Text="*" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="Label_link_image_height" runat="server" /></td><td><asp:TextBox ID="TextBox_link_image_height" runat="server" Columns="4" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator_link_image_height" runat="server" ControlToValidate="TextBox_link_image_height" Text="*" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="Label_link_font" runat="server" /></td><td><asp:TextBox ID="TextBox_link_font" runat="server" Columns="30" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator_link_font" runat="server" ControlToValidate="TextBox_link_font" Text="*" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="Label_link_font_size" runat="server" /></td><td><asp:TextBox ID="TextBox_link_font_size" runat="server" Columns="4" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator_link_font_size" runat="server" ControlToValidate="TextBox_link_font_size" Text="*" Display="Dynamic" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator_link_font_size" runat="server" ControlToValidate="TextBox_link_font_size" ValidationExpression="\d+" Text="*" Display="Dynamic" /></td></tr>
    <tr><td></td><td><asp:CheckBox ID="CheckBox_banner_with_text" runat="server" /></td></tr>
    <tr><td><asp:Label ID="Label_link_image_url" runat="server" /></td><td><asp:TextBox ID="TextBox_link_image_url" runat="server" Columns="50" /></td></tr>
    <tr><th colspan="2" align="left"><asp:Label ID="Label_Body_Main" runat="server" /></th></tr>
    <tr><td><asp:Label ID="Label_Body_Text" runat="server" /></td><td><asp:TextBox ID="TextBox_Body_Text" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /></td></tr>
    <tr><td><asp:Label ID="Label_Body_Text_Font" runat="server" /></td><td><asp:TextBox ID="TextBox_Body_Text_Font" runat="server" Columns="30" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator_Body_Text_Font" runat="server" ControlToValidate="TextBox_Body_Text_Font" Text="*" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="Label_Body_Text_Postion" runat="server" /></td><td><asp:DropDownList ID="DropDownList_Body_Text_Position" runat="server">
        <asp:ListItem Value="Top">Top</asp:ListItem>
        <asp:ListItem Value="Bottom">Bottom</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td><asp:Label ID="Label_Body_Text_Align" runat="server" /></td><td><asp:DropDownList ID="DropDownList_Body_Text_Align" runat="server">
        <asp:ListItem Value="left">Left</asp:ListItem>
        <asp:ListItem Value="right">Right</asp:ListItem>
        <asp:ListItem Value="center">Center</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td></td><td><asp:CheckBox ID="CheckBox_Body_Text_Vislble" runat="server" /></td></tr>
    <tr><th colspan="2" align="left"><asp:Label ID="Label_Bottom_Main" runat="server" /></th></tr>
    <tr><td><asp:Label ID="Label_bottom_text" runat="server" /></td><td><asp:TextBox ID="TextBox_bottom_text" runat="server" Columns="30" /></td></tr>
    <tr><td><asp:Label ID="Label_bottom_align" runat="server" /></td><td><asp:DropDownList ID="DropDownList_bottom_align" runat="server">
        <asp:ListItem Value="left">Left</asp:ListItem>
        <asp:ListItem Value="right">Right</asp:ListItem>
        <asp:ListItem Value="center">Center</asp:ListItem>
      </asp:DropDownList></td></tr>
    <tr><td><asp:Label ID="Label_bottom_font" runat="server" /></td><td><asp:TextBox ID="TextBox_bottom_font" runat="server" Columns="30" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator_bottom_font" runat="server" ControlToValidate="TextBox_bottom_font" Text="*" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="Label_bottom_font_size" runat="server" /></td><td><asp:TextBox ID="TextBox_bottom_font_size" runat="server" Columns="4" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator_bottom_font_size" runat="server" ControlToValidate="TextBox_bottom_font_size" Text="*" Display="Dynamic" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator_bottom_font_size" runat="server" ControlToValidate="TextBox_bottom_font_size" ValidationExpression="\d+" Text="*" Display="Dynamic" /></td></tr>
    <tr><td><asp:Label ID="Label_bottom_font_color" runat="server" /></td><td><asp:DropDownList ID="DropDownList_bottom_font_color" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList_bottom_font_color_SelectedIndexChanged">
        <asp:ListItem>AliceBlue</asp:ListItem>
        <asp:ListItem>AntiqueWhite</asp:ListItem>
        <asp:ListItem>Aqua</asp:ListItem>
        <asp:ListItem>Aquamarine</asp:ListItem>
        <asp:ListItem>Azure</asp:ListItem>
        <asp:ListItem>Beige</asp:ListItem>
        <asp:ListItem>Bisque</asp:ListItem>
        <asp:ListItem>Black</asp:ListItem>
        <asp:ListItem>BlanchedAlmond</asp:ListItem>
        <asp:ListItem>Blue</asp:ListItem>
        <asp:ListItem>BlueViolet</asp:ListItem>
        <asp:ListItem>Brown</asp:ListItem>
        <asp:ListItem>BurlyWood</asp:ListItem>
        <asp:ListItem>CadetBlue</asp:ListItem>
        <asp:ListItem>Chartreuse</asp:ListItem>
        <asp:ListItem>Chocolate</asp:ListItem>
        <asp:ListItem>Coral</asp:ListItem>
        <asp:ListItem>CornflowerBlue</asp:ListItem>
        <asp:ListItem>Cornsilk</asp:ListItem>
        <asp:ListItem>Crimson</asp:ListItem>
        <asp:ListItem>Cyan</asp:ListItem>
        <asp:ListItem>DarkBlue</asp:ListItem>
        <asp:ListItem>DarkCyan</asp:ListItem>
        <asp:ListItem>DarkGoldenrod</asp:ListItem>
        <asp:ListItem>DarkGray</asp:ListItem>
        <asp:ListItem>DarkGreen</asp:ListItem>
        <asp:ListItem>DarkKhaki</asp:ListItem>
        <asp:ListItem>DarkMagenta</asp:ListItem>
        <asp:ListItem>DarkOliveGreen</asp:ListItem>
        <asp:ListItem>DarkOrange</asp:ListItem>
        <asp:ListItem>DarkOrchid</asp:ListItem>
        <asp:ListItem>DarkRed</asp:ListItem>
        <asp:ListItem>DarkSalmon</asp:ListItem>
        <asp:ListItem>DarkSeaGreen</asp:ListItem>
        <asp:ListItem>DarkSlateBlue</asp:ListItem>
        <asp:ListItem>DarkSlateGray</asp:ListItem>
        <asp:ListItem>DarkTurquoise</asp:ListItem>
        <asp:ListItem>DarkViolet</asp:ListItem>
        <asp:ListItem>DeepPink</asp:ListItem>
        <asp:ListItem>DeepSkyBlue</asp:ListItem>
        <asp:ListItem>DimGray</asp:ListItem>
        <asp:ListItem>DodgerBlue</asp:ListItem>
        <asp:ListItem>Firebrick</asp:ListItem>
        <asp:ListItem>FloralWhite</asp:ListItem>
        <asp:ListItem>ForestGreen</asp:ListItem>
        <asp:ListItem>Fuchsia</asp:ListItem>
        <asp:ListItem>Gainsboro</asp:ListItem>
        <asp:ListItem>GhostWhite</asp:ListItem>
        <asp:ListItem>Gold</asp:ListItem>
        <asp:ListItem>Goldenrod</asp:ListItem>
        <asp:ListItem>Gray</asp:ListItem>
        <asp:ListItem>Green</asp:ListItem>
        <asp:ListItem>GreenYellow</asp:ListItem>
        <asp:ListItem>Honeydew</asp:ListItem>
        <asp:ListItem>HotPink</asp:ListItem>
        <asp:ListItem>IndianRed</asp:ListItem>
        <asp:ListItem>Indigo</asp:ListItem>
        <asp:ListItem>Ivory</asp:ListItem>
        <asp:ListItem>Khaki</asp:ListItem>
        <asp:ListItem>Lavender</asp:ListItem>
        <asp:ListItem>LavenderBlush</asp:ListItem>
        <asp:ListItem>LawnGreen</asp:ListItem>
        <asp:ListItem>LemonChiffon</asp:ListItem>
        <asp:ListItem>LightBlue</asp:ListItem>
        <asp:ListItem>LightCoral</asp:ListItem>
        <asp:ListItem>LightCyan</asp:ListItem>
        <asp:ListItem>LightGoldenrodYellow</asp:ListItem>
        <asp:ListItem>LightGray</asp:ListItem>
        <asp:ListItem>LightGreen</asp:ListItem>
        <asp:ListItem>LightPink</asp:ListItem>
        <asp:ListItem>LightSalmon</asp:ListItem>
        <asp:ListItem>LightSeaGreen</asp:ListItem>
        <asp:ListItem>LightSkyBlue</asp:ListItem>
        <asp:ListItem>LightSlateGray</asp:ListItem>
        <asp:ListItem>LightSteelBlue</asp:ListItem>
        <asp:ListItem>LightYellow</asp:ListItem>
        <asp:ListItem>Lime</asp:ListItem>
        <asp:ListItem>LimeGreen</asp:ListItem>
        <asp:ListItem>Linen</asp:ListItem>
        <asp:ListItem>Magenta</asp:ListItem>
        <asp:ListItem>Maroon</asp:ListItem>
        <asp:ListItem>MediumAquamarine</asp:ListItem>
        <asp:ListItem>MediumBlue</asp:ListItem>
        <asp:ListItem>MediumOrchid</asp:ListItem>
        <asp:ListItem>MediumPurple</asp:ListItem>
        <asp:ListItem>MediumSeaGreen</asp:ListItem>
        <asp:ListItem>MediumSlateBlue</asp:ListItem>
        <asp:ListItem>MediumSpringGreen</asp:ListItem>
        <asp:ListItem>MediumTurquoise</asp:ListItem>
        <asp:ListItem>MediumVioletRed</asp:ListItem>
        <asp:ListItem>MidnightBlue</asp:ListItem>
        <asp:ListItem>MintCream</asp:ListItem>
        <asp:ListItem>MistyRose</asp:ListItem>
        <asp:ListItem>Moccasin</asp:ListItem>
        <asp:ListItem>NavajoWhite</asp:ListItem>
        <asp:ListItem>Navy</asp:ListItem>
        <asp:ListItem>OldLace</asp:ListItem>
        <asp:ListItem>Olive</asp:ListItem>
        <asp:ListItem>OliveDrab</asp:ListItem>
        <asp:ListItem>Orange</asp:ListItem>
        <asp:ListItem>OrangeRed</asp:ListItem>
        <asp:ListItem>Orchid</asp:ListItem>
        <asp:ListItem>PaleGoldenrod</asp:ListItem>
        <asp:ListItem>PaleGreen</asp:ListItem>
        <asp:ListItem>PaleTurquoise</asp:ListItem>
        <asp:ListItem>PaleVioletRed</asp:ListItem>
        <asp:ListItem>PapayaWhip</asp:ListItem>
        <asp:ListItem>PeachPuff</asp:ListItem>
        <asp:ListItem>Peru</asp:ListItem>
        <asp:ListItem>Pink</asp:ListItem>
        <asp:ListItem>Plum</asp:ListItem>
        <asp:ListItem>PowderBlue</asp:ListItem>
        <asp:ListItem>Purple</asp:ListItem>
        <asp:ListItem>Red</asp:ListItem>
        <asp:ListItem>RosyBrown</asp:ListItem>
        <asp:ListItem>RoyalBlue</asp:ListItem>
        <asp:ListItem>SaddleBrown</asp:ListItem>
        <asp:ListItem>Salmon</asp:ListItem>
        <asp:ListItem>SandyBrown</asp:ListItem>
        <asp:ListItem>SeaGreen</asp:ListItem>
        <asp:ListItem>SeaShell</asp:ListItem>
        <asp:ListItem>Sienna</asp:ListItem>
        <asp:ListItem>Silver</asp:ListItem>
        <asp:ListItem>SkyBlue</asp:ListItem>
        <asp:ListItem>SlateBlue</asp:ListItem>
        <asp:ListItem>SlateGray</asp:ListItem>
        <asp:ListItem>Snow</asp:ListItem>
        <asp:ListItem>SpringGreen</asp:ListItem>
        <asp:ListItem>SteelBlue</asp:ListItem>
        <asp:ListItem>Tan</asp:ListItem>
        <asp:ListItem>Teal</asp:ListItem>
        <asp:ListItem>Thistle</asp:ListItem>
        <asp:ListItem>Tomato</asp:ListItem>
        <asp:ListItem>Turquoise</asp:ListItem>
        <asp:ListItem>Violet</asp:ListItem>
        <asp:ListItem>Wheat</asp:ListItem>
        <asp:ListItem>White</asp:ListItem>
        <asp:ListItem>WhiteSmoke</asp:ListItem>
        <asp:ListItem>Yellow</asp:ListItem>
        <asp:ListItem>YellowGreen</asp:ListItem>
      </asp:DropDownList> <asp:TextBox ID="TextBox_bottom_font_color" runat="server" ReadOnly="true" Columns="2" TabIndex="-1" /></td></tr>
    <tr><td></td><td><asp:CheckBox ID="CheckBox_bottom_font_italic" runat="server" /></td></tr>
    <tr><td></td><td><asp:CheckBox ID="CheckBox_bottom_bold" runat="server" /></td></tr>
    <tr><td><asp:Label ID="Label_bottom_image_url" runat="server" /></td><td><asp:TextBox ID="TextBox_bottom_image_url" runat="server" Columns="50" /></td></tr>
  </table>
  <p><asp:Label ID="Label_link_list" runat="server" /></p>
  <p>
    <asp:Button ID="ButtonAdd" runat="server" CausesValidation="false" OnClick="ButtonAdd_Click" />
    <asp:Button ID="ButtonEdit" runat="server" CausesValidation="false" OnClick="ButtonEdit_Click" />
    <asp:Button ID="ButtonDelete" runat="server" CausesValidation="false" OnClick="ButtonDelete_Click" />
    <cc1:ConfirmButtonExtender ID="ConfirmButtonExtenderDelete" runat="server" TargetControlID="ButtonDelete" />
  </p>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" CellPadding="3" OnPageIndexChanged="DataGrid1_PageIndexChanged">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:BoundColumn DataField="list_key" HeaderText="Key" />
      <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="cmoInfo" runat="server" /></ItemTemplate></asp:TemplateColumn>
      <asp:BoundColumn DataField="list_title" HeaderText="Title" />
      <asp:BoundColumn DataField="list_url" HeaderText="URL" />
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
</form>
</body>
</html>
