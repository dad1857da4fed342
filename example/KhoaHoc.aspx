<%@ Page Language="C#" %>
<!DOCTYPE html>
<html><head><title>KhoaHoc</title></head>
<body><form runat="server">
<h1>Courses (KhoaHoc)</h1>
<data:KhoaHocDataSource id="courses" runat="server" />
<vallavio:KhoaHocRepeater id="list" runat="server" DataSourceID="courses">
	<HeaderTemplate><ul></HeaderTemplate>
	<ItemTemplate><li class="item"><b><%# Container.TenKhoaHoc %></b>: <%# Container.TomTat %></li></ItemTemplate>
	<AlternatingItemTemplate><li class="alt"><b><%# Container.TenKhoaHoc %></b>: <%# Container.TomTat %></li></AlternatingItemTemplate>
	<FooterTemplate></ul></FooterTemplate>
</vallavio:KhoaHocRepeater>
<p><a href="Default.aspx">Home</a></p>
</form></body></html>
