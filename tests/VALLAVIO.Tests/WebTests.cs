/*
 * Drives the web data sources, filter parameters and repeaters the way a page does, through
 * IDataSource.GetView and its callbacks rather than through the services. Select wraps
 * DataSourceSelectArguments so a test gets both the rows and TotalRowCount. Done turns an insert,
 * update or delete callback into the affected-row count, and Values builds the dictionaries the
 * views take. The constructor rebuilds the database, and each test makes its own category rows
 * with raw SQL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using VALLAVIO.Data;
using VALLAVIO.Entities;
using VALLAVIO.Services;
using VALLAVIO.Web.Data;
using VALLAVIO.Web.UI;
using Xunit;

namespace VALLAVIO.Tests
{
	/// <summary>
	/// The data sources, filters and repeaters, driven as a page drives them.
	/// </summary>
	public class WebTests
	{
		private static readonly DateTime Day = new DateTime(2024, 5, 6, 7, 8, 9);

		public WebTests()
		{
			TestDatabase.Create();
		}

		/// <summary>
		/// Appends SCOPE_IDENTITY() to any single-row insert so the caller gets the new id back.
		/// </summary>
		private static int Row(string insert)
		{
			return Convert.ToInt32(DataRepository.Provider.ExecuteScalar(CommandType.Text, insert + "; SELECT SCOPE_IDENTITY()"));
		}

		private static DataSourceView View(IDataSource source)
		{
			// Every data source is asked only for the view named by the empty string.
			return source.GetView("");
		}

		/// <summary>
		/// Selects rows start.. (max 0: all) as a bound control does; returns them and the total.
		/// </summary>
		private static List<E> Select<E>(IDataSource source, out int total, int start = 0, int max = 0, string sort = "")
		{
			// Start and max go in as a paging control would set them; max 0 asks for all rows.
			DataSourceSelectArguments arguments = new DataSourceSelectArguments(sort, start, max);
			arguments.RetrieveTotalRowCount = true;
			List<E> rows = null;
			// The tests rely on the callback running before Select returns; otherwise rows would
			// still be null.
			View(source).Select(arguments, data => rows = data.Cast<E>().ToList());
			// TotalRowCount is filled only because RetrieveTotalRowCount was set above.
			total = arguments.TotalRowCount;
			return rows;
		}

		private static int Done(Action<DataSourceViewOperationCallback> operation)
		{
			// Stays -1 if the view never calls back.
			int affected = -1;
			// Returning false whenever an exception is passed marks it unhandled so the view
			// rethrows it, which the Assert.Throws checks depend on.
			operation((n, e) => { affected = n; return e == null; });
			return affected;
		}

		private static IDictionary Values(params object[] pairs)
		{
			Hashtable values = new Hashtable();
			// Arguments alternate key then value; calling with none gives the empty dictionary
			// used for the KhachHangDeCu insert.
			for (int i = 0; i < pairs.Length; i += 2) values[pairs[i]] = pairs[i + 1];
			return values;
		}

		private static int NewVideo(VideoDataSource source, int loai, string tieuDe)
		{
			// The category id is passed as a string, as form input would supply it, so the view
			// must convert it.
			Assert.Equal(1, Done(c => View(source).Insert(Values("IdLoaiVideo", loai.ToString(), "TieuDe", tieuDe, "TomTat", "t", "MaCode", "m", "NgayCapNhat", Day, "TrangThai", true), c)));
			// The view reports only the affected count, so the new id is taken as the table's
			// highest Id.
			return Convert.ToInt32(DataRepository.Provider.ExecuteScalar(CommandType.Text, "SELECT MAX(Id) FROM dbo.tbVideos"));
		}

		[Fact]
		public void DataSourceInsertsSelectsUpdatesAndDeletes()
		{
			int loai = Row("INSERT INTO dbo.tbLoaiVideos (TenLoaiVideo, TrangThai) VALUES (N'Web', 1)"), total;
			VideoDataSource source = new VideoDataSource();
			int id = NewVideo(source, loai, "Một");
			source.SelectMethod = VideoSelectMethod.GetById;
			source.SelectParameters.Add("Id", id.ToString());
			Assert.Equal("Một", Select<Video>(source, out total).Single().TieuDe);
			// The key is given as lowercase id and still finds the row, so key names are expected
			// to match regardless of case.
			Assert.Equal(1, Done(c => View(source).Update(Values("id", id), Values("TieuDe", "Hai"), null, c)));
			Assert.Equal("Hai", Select<Video>(source, out total).Single().TieuDe);
			// The default principal lacks the Admin role, so the delete is refused.
			Assert.Throws<SecurityException>(() => Done(c => View(source).Delete(Values("Id", id), null, c)));
			IPrincipal principal = Thread.CurrentPrincipal;
			Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("admin"), new[] { "Admin" });
			try
			{
				Assert.Equal(1, Done(c => View(source).Delete(Values("Id", id), null, c)));
				Assert.Empty(Select<Video>(source, out total));
				// Deleting the same id again affects no row and reports 0 rather than failing.
				Assert.Equal(0, Done(c => View(source).Delete(Values("Id", id), null, c)));
			}
			finally
			{
				Thread.CurrentPrincipal = principal;
			}
		}

		[Fact]
		public void VideoSelectMethodsPageSortAndCache()
		{
			int loai = Row("INSERT INTO dbo.tbLoaiVideos (TenLoaiVideo, TrangThai) VALUES (N'Trang', 1)"), total;
			VideoDataSource source = new VideoDataSource();
			int[] ids = new[] { "b", "c", "a" }.Select(t => NewVideo(source, loai, t)).ToArray();
			// With no select method set, a two-row page still reports a total over the whole
			// table, at least the three rows just added.
			Assert.Equal(2, Select<Video>(source, out total, 0, 2).Count);
			Assert.True(total >= 3);
			// The default select method is expected to reject a sort expression that comes from
			// the control.
			Assert.Throws<NotSupportedException>(() => Select<Video>(source, out total, 0, 2, "TieuDe"));
			source.SelectMethod = VideoSelectMethod.GetByIdLoaiVideo;
			source.SelectParameters.Add("IdLoaiVideo", loai.ToString());
			// Rows were inserted as b, c, a; starting at row 1 and taking two yields c and a, and
			// total counts all three rows in the category.
			Assert.Equal(new[] { ids[1], ids[2] }, Select<Video>(source, out total, 1, 2).Select(v => v.Id));
			Assert.Equal(3, total);
			source.SelectMethod = VideoSelectMethod.GetPaged;
			source.WhereClause = "IdLoaiVideo = " + loai;
			source.OrderBy = "TieuDe DESC";
			// Ordered TieuDe DESC the rows are c, b, a; starting at row 2 leaves only a.
			Assert.Equal("a", Select<Video>(source, out total, 2, 2).Single().TieuDe);
			// The control's sort replaces OrderBy: ascending titles a, b, c, of which the first
			// two are a and b.
			Assert.Equal(new[] { "a", "b" }, Select<Video>(source, out total, 0, 2, "TieuDe").Select(v => v.TieuDe));
			source.SelectMethod = VideoSelectMethod.Find;
			// Find reuses the WhereClause set for GetPaged, giving the category's three rows.
			Assert.Equal(3, Select<Video>(source, out total).Count);
			source.SelectMethod = VideoSelectMethod.Get;
			source.SelectParameters.Add("Id", ids[0].ToString());
			Assert.Equal(ids[0], Select<Video>(source, out total).Single().Id);

			// The cache keeps a page until a write through a data source; the key differs by method, page and parameters.
			source.EnableCaching = true;
			source.SelectMethod = VideoSelectMethod.GetByIdLoaiVideo;
			Assert.Equal(3, Select<Video>(source, out total, 0, 10).Count);
			// This insert goes through the service, not a data source, so the cached page is kept
			// and still shows three rows.
			Assert.True(new VideoService().Insert(VideoService.CreateVideo(loai, "d", "t", "m", Day, true)));
			Assert.Equal(3, Select<Video>(source, out total, 0, 10).Count);
			// A changed parameter gives a new cache key, so this select reaches the database and
			// finds no rows for category 0.
			source.SelectParameters["IdLoaiVideo"].DefaultValue = "0";
			Assert.Empty(Select<Video>(source, out total, 0, 10));
			source.SelectParameters["IdLoaiVideo"].DefaultValue = loai.ToString();
			// Max 9 instead of 10 makes a new cache key, so the fourth row is now seen.
			Assert.Equal(4, Select<Video>(source, out total, 0, 9).Count);
			source.SelectMethod = VideoSelectMethod.GetPaged;
			// A different method is also a different key, fetched fresh with all four rows.
			Assert.Equal(4, Select<Video>(source, out total, 0, 10).Count);
			// Inserting through a data source clears the cache, so the GetByIdLoaiVideo page below
			// shows five rows.
			NewVideo(source, loai, "e");
			source.SelectMethod = VideoSelectMethod.GetByIdLoaiVideo;
			Assert.Equal(5, Select<Video>(source, out total, 0, 10).Count);
		}

		[Fact]
		public void OtherDataSourcesSelectByTheirMethods()
		{
			int total;
			int loaiKhoaHoc = Row("INSERT INTO dbo.LoaiKhoaHoc (TenLoaiKhoaHoc, TrangThai) VALUES (N'Web', 1)");
			KhoaHocDataSource khoaHoc = new KhoaHocDataSource { SelectMethod = KhoaHocSelectMethod.GetByIdLoaiKhoaHoc };
			Assert.Equal(1, Done(c => View(khoaHoc).Insert(Values("IdLoaiKhoaHoc", loaiKhoaHoc, "TenKhoaHoc", "C#", "TomTat", "t", "NgayCapNhat", Day, "TrangThai", true), c)));
			khoaHoc.SelectParameters.Add("IdLoaiKhoaHoc", loaiKhoaHoc.ToString());
			Assert.Equal("C#", Select<KhoaHoc>(khoaHoc, out total).Single().TenKhoaHoc);

			int loaiMauWeb = Row("INSERT INTO dbo.LoaiMauWeb (TenLoaiMauWeb, TrangThai) VALUES (N'Web', 1)");
			MauWebDataSource mauWeb = new MauWebDataSource { SelectMethod = MauWebSelectMethod.GetByIdLoaiMauWeb };
			// DiemSo goes in as the string "9" and comes back as the number 9, so the view
			// converts it.
			Assert.Equal(1, Done(c => View(mauWeb).Insert(Values("IdLoaiMauWeb", loaiMauWeb, "TieuDe", "Mẫu", "TomTat", "t", "DiemSo", "9", "NgayCapNhat", Day, "TrangThai", true), c)));
			mauWeb.SelectParameters.Add("IdLoaiMauWeb", loaiMauWeb.ToString());
			Assert.Equal(9, Select<MauWeb>(mauWeb, out total).Single().DiemSo);

			GiangVienDataSource giangVien = new GiangVienDataSource { SelectMethod = GiangVienSelectMethod.GetById };
			GiangVien gv = new GiangVien { NhomKyNang = "web", TenGiangVien = "An", TomTat = "t", NgayCapNhat = Day };
			// Insert fills gv.Id, which the GetById parameter then uses.
			Assert.True(new GiangVienService().Insert(gv));
			giangVien.SelectParameters.Add("Id", gv.Id.ToString());
			Assert.Equal("An", Select<GiangVien>(giangVien, out total).Single().TenGiangVien);

			KhachHangDeCuDataSource khach = new KhachHangDeCuDataSource();
			// An insert with an empty dictionary is still expected to add exactly one row.
			Assert.Equal(1, Done(c => View(khach).Insert(Values(), c)));
			Assert.NotEmpty(Select<KhachHangDeCu>(khach, out total));
		}

		[Fact]
		public void FiltersExpressionsAndPropertiesGiveTheFind()
		{
			int loai = Row("INSERT INTO dbo.tbLoaiVideos (TenLoaiVideo, TrangThai) VALUES (N'Lọc', 1)"), total;
			VideoDataSource source = new VideoDataSource { SelectMethod = VideoSelectMethod.Find };
			int id = NewVideo(source, loai, "Lọc một");
			NewVideo(source, loai, "Lọc hai");
			source.SelectParameters.Add(new VideoFilter { Column = VideoColumn.IdLoaiVideo, DefaultValue = loai.ToString() });
			source.SelectParameters.Add(new VideoFilter { Column = VideoColumn.TieuDe, Operator = "LIKE", DefaultValue = "%một" });
			// A filter with no value is not expected to restrict rows; the MaCode-only Find at the
			// end, returning two or more rows, checks this.
			source.SelectParameters.Add(new VideoFilter { Column = VideoColumn.MaCode });
			source.EnableDeepLoad = true;
			// Deep loading only the LoaiVideo child is enough to fill IdLoaiVideoSource.
			source.DeepLoadProperties.Add(new VideoProperty { Name = VideoChildEntityTypes.LoaiVideo });
			Video video = Select<Video>(source, out total).Single();
			Assert.Equal(id, video.Id);
			Assert.Equal("Lọc", video.IdLoaiVideoSource.TenLoaiVideo);

			source = new VideoDataSource { SelectMethod = VideoSelectMethod.Find, OrderBy = "Id DESC", EnableCaching = true };
			// Parse splits on semicolons into column = value filters, with or without spaces
			// around =.
			source.FilterParameters = new VideoExpressionBuilder().Parse("IdLoaiVideo = " + loai + "; TrangThai=True");
			Assert.Equal("Lọc hai", Select<Video>(source, out total).First().TieuDe);
			// The control's TieuDe DESC sort overrides OrderBy Id DESC, even with caching on.
			Assert.Equal("Lọc một", Select<Video>(source, out total, 0, 0, "TieuDe DESC").First().TieuDe);
			// The value after = keeps its inner space, so Lọc hai is matched whole.
			source.FilterParameters = new VideoExpressionBuilder().Parse("IdLoaiVideo = " + loai + "; TieuDe = Lọc hai");
			Assert.NotEqual(id, Select<Video>(source, out total).Single().Id);
			source = new VideoDataSource { SelectMethod = VideoSelectMethod.Find };
			source.SelectParameters.Add(new VideoFilter { Column = VideoColumn.MaCode });
			Assert.True(Select<Video>(source, out total).Count >= 2);
			// An expression with no operator is rejected.
			Assert.Throws<ArgumentException>(() => new VideoExpressionBuilder().Parse("TieuDe"));
		}

		/// <summary>
		/// Writes fixed text and, when a field is given, appends that field evaluated against the
		/// literal's naming container while data binds.
		/// </summary>
		private class Template : ITemplate
		{
			private readonly string text, field;

			public Template(string text, string field = null)
			{
				this.text = text;
				this.field = field;
			}

			public void InstantiateIn(Control container)
			{
				Literal literal = new Literal { Text = text };
				// Eval resolves the path from the item the repeater created, so the path must name
				// a property reachable from that container, as Entity.TenKhoaHoc does.
				if (field != null) literal.DataBinding += (s, e) => literal.Text += DataBinder.Eval(literal.NamingContainer, field);
				container.Controls.Add(literal);
			}
		}

		/// <summary>
		/// Gives the data source and the repeater a common naming container so DataSourceID "s" can
		/// be resolved.
		/// </summary>
		private class Naming : Control, INamingContainer { }

		/// <summary>
		/// Sets the five templates by property name through reflection so one helper serves every
		/// repeater class, then binds and renders the output to a string.
		/// </summary>
		private static string Render(Control repeater, IEnumerable data, string field)
		{
			Type type = repeater.GetType();
			type.GetProperty("HeaderTemplate").SetValue(repeater, new Template("<"));
			type.GetProperty("ItemTemplate").SetValue(repeater, new Template("i", field));
			type.GetProperty("AlternatingItemTemplate").SetValue(repeater, new Template("a", field));
			type.GetProperty("SeperatorTemplate").SetValue(repeater, new Template(","));
			type.GetProperty("FooterTemplate").SetValue(repeater, new Template(">"));
			// With null data the repeater fetches through its DataSourceID instead.
			if (data != null) ((BaseDataBoundControl)repeater).DataSource = data;
			repeater.DataBind();
			StringWriter writer = new StringWriter();
			repeater.RenderControl(new HtmlTextWriter(writer));
			return writer.ToString();
		}

		[Fact]
		public void RepeatersRenderTheirTemplates()
		{
			TList<LoaiVideo> loai = new TList<LoaiVideo>();
			foreach (string ten in new[] { "x", "y", "z" }) loai.Add(new LoaiVideo { TenLoaiVideo = ten });
			// Three items render as item, alternating, item, each followed by the separator,
			// including the last, between header and footer.
			Assert.Equal("<ix,ay,iz,>", Render(new LoaiVideoRepeater(), loai, "TenLoaiVideo"));
			int loaiKhoaHoc = Row("INSERT INTO dbo.LoaiKhoaHoc (TenLoaiKhoaHoc, TrangThai) VALUES (N'Lặp', 1)");
			Row("INSERT INTO dbo.KhoaHoc (IdLoaiKhoaHoc, TenKhoaHoc, TomTat, NgayCapNhat, TrangThai) VALUES (" + loaiKhoaHoc + ", N'k', N't', '2024-01-01', 1)");
			Control page = new Naming();
			KhoaHocDataSource source = new KhoaHocDataSource { ID = "s", SelectMethod = KhoaHocSelectMethod.GetByIdLoaiKhoaHoc };
			source.SelectParameters.Add("IdLoaiKhoaHoc", loaiKhoaHoc.ToString());
			KhoaHocRepeater repeater = new KhoaHocRepeater { DataSourceID = "s" };
			page.Controls.Add(source);
			page.Controls.Add(repeater);
			// The rows are fetched through DataSourceID: the single KhoaHoc row inserted above.
			Assert.Equal("<ik,>", Render(repeater, null, "Entity.TenKhoaHoc"));
			QuangCao[] quangCao = { new QuangCao { TenQuangCao = "q" }, new QuangCao { TenQuangCao = "r" } };
			// A plain array binds as well as a TList.
			Assert.Equal("<iq,ar,>", Render(new QuangCaoRepeater(), quangCao, "TenQuangCao"));
		}
	}
}
