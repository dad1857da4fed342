<%@ Page Language="C#" %>
<script runat="server">
void Page_Load(object sender, EventArgs e)
{
	adverts.DataSource = new VALLAVIO.Services.QuangCaoService().GetAll();
}
</script>
<!DOCTYPE html>
<html><head><title>QuangCao</title></head>
<body><form runat="server">
<h1>Adverts (QuangCao)</h1>
<vallavio:QuangCaoRepeater id="adverts" runat="server">
	<HeaderTemplate><ul></HeaderTemplate>
	<ItemTemplate><li class="item"><b><%# Container.TenQuangCao %></b>: <%# Container.DienGiai %></li></ItemTemplate>
	<AlternatingItemTemplate><li class="alt"><b><%# Container.TenQuangCao %></b>: <%# Container.DienGiai %></li></AlternatingItemTemplate>
	<FooterTemplate></ul></FooterTemplate>
</vallavio:QuangCaoRepeater>
<p><a href="Default.aspx">Home</a></p>
</form></body></html>
