<%@ Page Language="C#" AutoEventWireup="true" Inherits="jalreren.m13_AdminLevel" %>
<%@ Register Assembly="jalreren" Namespace="TaeyoNetLib" TagPrefix="tn" %>
<!DOCTYPE html>
<html>
<head><title>Admin Level</title></head>
<body>
<form id="Form1" runat="server">
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <h3><asp:Image ID="Image1" runat="server" ImageUrl="../images/text.bmp" /> <asp:Label ID="LabelMainTitle" runat="server" /></h3>
  <p>
    <asp:Button ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:Button ID="ButtonRestore" runat="server" OnClick="ButtonRestore_Click" />
  </p>
  <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
    OnPageIndexChanged="DataGrid1_PageIndexChanged1" OnDataBinding="DataGrid1_DataBinding"
    OnItemDataBound="DataGrid1_ItemDataBound1" OnItemCreated="DataGrid1_ItemCreated1">
    <PagerStyle Visible="false" />
    <Columns>
      <asp:TemplateColumn><ItemTemplate>
        <asp:DropDownList ID="DropDownListAdminNumber" runat="server" SelectedValue='<%# Eval("admin_number") %>'>
          <asp:ListItem Value="102">102</asp:ListItem>
          <asp:ListItem Value="103">103</asp:ListItem>
          <asp:ListItem Value="104">104</asp:ListItem>
          <asp:ListItem Value="105">105</asp:ListItem>
          <asp:ListItem Value="106">106</asp:ListItem>
          <asp:ListItem Value="107">107</asp:ListItem>
          <asp:ListItem Value="108">108</asp:ListItem>
          <asp:ListItem Value="109">109</asp:ListItem>
          <asp:ListItem Value="110">110</asp:ListItem>
          <asp:ListItem Value="112">112</asp:ListItem>
          <asp:ListItem Value="113">113</asp:ListItem>
          <asp:ListItem Value="114">114</asp:ListItem>
          <asp:ListItem Value="115">115</asp:ListItem>
          <asp:ListItem Value="116">116</asp:ListItem>
          <asp:ListItem Value="117">117</asp:ListItem>
          <asp:ListItem Value="118">118</asp:ListItem>
          <asp:ListItem Value="119">119</asp:ListItem>
          <asp:ListItem Value="120">120</asp:ListItem>
          <asp:ListItem Value="121">121</asp:ListItem>
          <asp:ListItem Value="122">122</asp:ListItem>
          <asp:ListItem Value="123">123</asp:ListItem>
          <asp:ListItem Value="124">124</asp:ListItem>
          <asp:ListItem Value="201">201</asp:ListItem>
          <asp:ListItem Value="202">202</asp:ListItem>
          <asp:ListItem Value="203">203</asp:ListItem>
          <asp:ListItem Value="204">204</asp:ListItem>
          <asp:ListItem Value="205">205</asp:ListItem>
          <asp:ListItem Value="207">207</asp:ListItem>
          <asp:ListItem Value="208">208</asp:ListItem>
          <asp:ListItem Value="209">209</asp:ListItem>
          <asp:ListItem Value="301">301</asp:ListItem>
          <asp:ListItem Value="302">302</asp:ListItem>
          <asp:ListItem Value="303">303</asp:ListItem>
          <asp:ListItem Value="304">304</asp:ListItem>
          <asp:ListItem Value="305">305</asp:ListItem>
          <asp:ListItem Value="306">306</asp:ListItem>
          <asp:ListItem Value="307">307</asp:ListItem>
          <asp:ListItem Value="308">308</asp:ListItem>
          <asp:ListItem Value="309">309</asp:ListItem>
          <asp:ListItem Value="310">310</asp:ListItem>
          <asp:ListItem Value="311">311</asp:ListItem>
          <asp:ListItem Value="312">312</asp:ListItem>
          <asp:ListItem Value="313">313</asp:ListItem>
          <asp:ListItem Value="314">314</asp:ListItem>
          <asp:ListItem Value="315">315</asp:ListItem>
          <asp:ListItem Value="316">316</asp:ListItem>
          <asp:ListItem Value="317">317</asp:ListItem>
          <asp:ListItem Value="318">318</asp:ListItem>
          <asp:ListItem Value="319">319</asp:ListItem>
          <asp:ListItem Value="320">320</asp:ListItem>
          <asp:ListItem Value="321">321</asp:ListItem>
          <asp:ListItem Value="322">322</asp:ListItem>
          <asp:ListItem Value="923">923</asp:ListItem>
        </asp:DropDownList>
      </ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Menu item"><ItemTemplate>
        <asp:Label ID="LabelCategory" runat="server" />
      </ItemTemplate></asp:TemplateColumn>
      <asp:TemplateColumn HeaderText="Admin level"><ItemTemplate>
        <asp:DropDownList ID="DropDownListAllowedAdminLevel" runat="server" SelectedValue='<%# Eval("allowed_admin_level") %>'>
          <asp:ListItem Value="1">1</asp:ListItem>
          <asp:ListItem Value="2">2</asp:ListItem>
          <asp:ListItem Value="3">3</asp:ListItem>
          <asp:ListItem Value="4">4</asp:ListItem>
          <asp:ListItem Value="5">5</asp:ListItem>
          <asp:ListItem Value="6">6</asp:ListItem>
          <asp:ListItem Value="7">7</asp:ListItem>
          <asp:ListItem Value="8">8</asp:ListItem>
          <asp:ListItem Value="9">9</asp:ListItem>
          <asp:ListItem Value="10">10</asp:ListItem>
        </asp:DropDownList>
      </ItemTemplate></asp:TemplateColumn>
    </Columns>
  </asp:DataGrid>
  <tn:PagingHelper ID="PagingHelper1" runat="server" OnOnPageIndexChanged="PagingHelper1_OnPageIndexChanged" />
  <p><asp:Label ID="LabelInfo" runat="server" ForeColor="Red" /></p>
</form>
</body>
</html>
