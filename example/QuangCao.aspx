<%@ Page Language="C#" %>
<!DOCTYPE html>
<html><head><title>QuangCao</title></head>
<body><form runat="server">
<h1>Adverts (QuangCao)</h1>
<asp:ObjectDataSource id="advertSource" runat="server" TypeName="VALLAVIO.Services.QuangCaoService" SelectMethod="GetAll" />
<vallavio:QuangCaoRepeater id="adverts" runat="server" DataSourceID="advertSource">
	<HeaderTemplate><ul></HeaderTemplate>
	<ItemTemplate><li class="item"><b><%# Container.TenQuangCao %></b>: <%# Container.DienGiai %></li></ItemTemplate>
	<AlternatingItemTemplate><li class="alt"><b><%# Container.TenQuangCao %></b>: <%# Container.DienGiai %></li></AlternatingItemTemplate>
	<FooterTemplate></ul></FooterTemplate>
</vallavio:QuangCaoRepeater>
<p><a href="Default.aspx">Home</a></p>
</form></body></html>
