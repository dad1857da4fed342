<%@ Page Language="C#" %>
<script runat="server">
void Inserting(object sender, DetailsViewInsertEventArgs e)
{
	e.Values["NgayCapNhat"] = DateTime.Now;
	e.Values["TrangThai"] = true;
}
</script>
<!DOCTYPE html>
<html><head><title>Videos</title></head>
<body><form runat="server">
<h1>Videos</h1>
<p>TieuDe: <asp:TextBox id="search" runat="server" /> <asp:Button id="find" runat="server" Text="Find" /></p>
<data:VideoDataSource id="videos" runat="server" SelectMethod="Find">
	<SelectParameters><data:VideoFilter Column="TieuDe" ControlID="search" /></SelectParameters>
</data:VideoDataSource>
<asp:GridView id="list" runat="server" DataSourceID="videos" AutoGenerateColumns="false" EmptyDataText="No video yet.">
	<Columns>
		<asp:BoundField DataField="Id" HeaderText="Id" />
		<asp:BoundField DataField="TieuDe" HeaderText="TieuDe" />
		<asp:BoundField DataField="TomTat" HeaderText="TomTat" />
		<asp:BoundField DataField="MaCode" HeaderText="MaCode" />
		<asp:BoundField DataField="IdLoaiVideo" HeaderText="IdLoaiVideo" />
	</Columns>
</asp:GridView>
<h2>Add a video</h2>
<asp:DetailsView id="add" runat="server" DataSourceID="videos" DefaultMode="Insert" AutoGenerateRows="false" OnItemInserting="Inserting">
	<Fields>
		<asp:BoundField DataField="TieuDe" HeaderText="TieuDe" />
		<asp:BoundField DataField="TomTat" HeaderText="TomTat" />
		<asp:BoundField DataField="MaCode" HeaderText="MaCode" />
		<asp:BoundField DataField="IdLoaiVideo" HeaderText="IdLoaiVideo (LoaiVideo 1 or 2)" />
		<asp:CommandField ShowInsertButton="true" ButtonType="Button" />
	</Fields>
</asp:DetailsView>
<p><a href="Default.aspx">Home</a></p>
</form></body></html>
