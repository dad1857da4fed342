<%@ Page Language="C#" %>
<!DOCTYPE html>
<html><head><title>GiangVien</title></head>
<body><form runat="server">
<h1>Teachers (GiangVien)</h1>
<data:GiangVienDataSource id="teachers" runat="server" />
<asp:GridView id="list" runat="server" DataSourceID="teachers" AutoGenerateColumns="false" EmptyDataText="No teacher.">
	<Columns>
		<asp:BoundField DataField="Id" HeaderText="Id" />
		<asp:BoundField DataField="TenGiangVien" HeaderText="TenGiangVien" />
		<asp:BoundField DataField="NhomKyNang" HeaderText="NhomKyNang" />
		<asp:BoundField DataField="TomTat" HeaderText="TomTat" />
	</Columns>
</asp:GridView>
<p><a href="Default.aspx">Home</a></p>
</form></body></html>
