/*
 * Runs service classes against the test database through one generic helper that stores, finds,
 * pages, updates and deletes three rows. Rows that need a lookup get it from a row inserted with
 * raw SQL first. After the helper, the tests with a foreign key check the service's get-by-type
 * method, and that DeepLoad and DeepSave handle the lookup source.
 */
using System;
using System.Data;
using VALLAVIO.Data;
using VALLAVIO.Entities;
using VALLAVIO.Services;
using Xunit;

namespace VALLAVIO.Tests
{
	/// <summary>
	/// The services other than VideoService, each over its own provider code and SQL.
	/// </summary>
	public class OtherServiceTests
	{
		private static readonly DateTime Day = new DateTime(2024, 5, 6, 7, 8, 9);

		public OtherServiceTests()
		{
			TestDatabase.Create();
		}

		private static int Row(string insert)
		{
			// Returns the new row's identity through SCOPE_IDENTITY.
			return Convert.ToInt32(DataRepository.Provider.ExecuteScalar(CommandType.Text, insert + "; SELECT SCOPE_IDENTITY()"));
		}

		/// <summary>
		/// Stores three rows; gets, finds (where clause, filters), pages, updates the first and deletes it; returns the rest.
		/// </summary>
		private static TList<E> Crud<E, K>(ServiceBase<E, K> service, Func<int, E> make, Func<E, string> where, Enum id, Action<E> change, Func<E, object> value)
			where E : EntityBase, IEntityId<K>, new()
			where K : IEntityKey, new()
		{
			TList<E> rows = new TList<E>();
			for (int i = 0; i < 3; i++)
			{
				// make(i) builds row i, and each insert fills that row's Id.
				rows.Add(make(i));
				// The later steps rely on these three being the newest rows, since the filters
				// only ask for Id at least rows[0].Id. Find with row offset 1 over Id descending
				// skips rows[2] and gives rows[1] then rows[0], with count 3. GetPaged with page
				// index 1 of size 2 gives rows[0] alone. rows[0] is then changed, updated,
				// compared through value, deleted and dropped from the returned list, leaving
				// rows[1] and rows[2].
				Assert.True(service.Insert(rows[i]));
			}
			int count;
			Assert.Equal(value(rows[1]), value(service.Get(rows[1].EntityId)));
			Assert.Equal(rows[1].Id, Assert.Single(service.Find(where(rows[1]), 0, 10, out count)).Id);
			SqlFilterParameterCollection filters = new SqlFilterParameterCollection();
			filters.Add(id, ">=", rows[0].Id);
			TList<E> found = service.Find(filters, "Id DESC", 1, 5, out count);
			Assert.Equal(new[] { rows[1].Id, rows[0].Id, 3 }, new[] { found[0].Id, found[1].Id, count });
			found = service.GetPaged("Id >= " + rows[0].Id, "Id DESC", 1, 2, out count);
			Assert.Equal(new[] { rows[0].Id, 3 }, new[] { Assert.Single(found).Id, count });
			Assert.True(service.GetAll(0, 100, out count).Count >= 3 && count >= 3);

			E first = rows[0];
			change(first);
			Assert.True(service.Update(first));
			Assert.Equal(value(first), value(service.Get(first.EntityId)));
			Assert.True(service.Delete(first));
			Assert.Null(service.Get(first.EntityId));
			rows.RemoveAt(0);
			return rows;
		}

		[Fact]
		public void FlatServicesStoreFindPageUpdateDelete()
		{
			// HoTro and KhachHangDeCu are stored with no columns set, so the Id is the only value
			// compared and the change step does nothing.
			Crud(new HoTroService(), i => new HoTro(), e => "Id = " + e.Id, HoTroColumn.Id, e => { }, e => e.Id);
			Crud(new KhachHangDeCuService(), i => new KhachHangDeCu(), e => "Id = " + e.Id, KhachHangDeCuColumn.Id, e => { }, e => e.Id);
			// Row 0 starts with a null NoiDung, so the update checks a null column being set.
			Crud(new LoaiThietKeWebService(), i => new LoaiThietKeWeb { TenLoaiThietKeWeb = "Web " + i, NoiDung = i == 0 ? null : "Nội dung", TrangThai = true },
				e => "TenLoaiThietKeWeb = '" + e.TenLoaiThietKeWeb + "'", LoaiThietKeWebColumn.Id, e => e.NoiDung = "Mới", e => e.NoiDung);
		}

		[Fact]
		public void QuangCaoAndMauWebGetByTypeAndDeepLoadIt()
		{
			int loai = Row("INSERT INTO dbo.LoaiQuangCao (TenLoaiQuangCao, TrangThai) VALUES (N'Banner', 1)");
			int other = Row("INSERT INTO dbo.LoaiQuangCao (TenLoaiQuangCao, TrangThai) VALUES (N'Popup', 1)");
			QuangCaoService quangCao = new QuangCaoService();
			// After Crud the list holds QC 1 and QC 2, both under loai.
			TList<QuangCao> ads = Crud(quangCao, i => new QuangCao { IdLoaiQuangCao = loai, TenQuangCao = "QC " + i, DienGiai = "Giải", TrangThai = true },
				e => "IdLoaiQuangCao = " + loai + " AND TenQuangCao = '" + e.TenQuangCao + "'", QuangCaoColumn.Id, e => e.AnhDaiDien = "a.png", e => e.AnhDaiDien);
			// Naming LoaiQuangCao with IncludeChildren loads each row's IdLoaiQuangCao source.
			quangCao.DeepLoad(ads, false, DeepLoadType.IncludeChildren, typeof(LoaiQuangCao));
			Assert.Equal("Banner", ads[1].IdLoaiQuangCaoSource.TenLoaiQuangCao);
			// A source with only its Id set is enough for DeepSave to move the row to the other
			// type.
			ads[0].IdLoaiQuangCaoSource = new LoaiQuangCao { Id = other };
			Assert.True(quangCao.DeepSave(ads[0]));
			Assert.Equal(other, quangCao.Get(ads[0].EntityId).IdLoaiQuangCao);

			int mau = Row("INSERT INTO dbo.LoaiMauWeb (TenLoaiMauWeb, TrangThai) VALUES (N'Shop', 1)");
			MauWebService mauWeb = new MauWebService();
			Crud(mauWeb, i => new MauWeb { IdLoaiMauWeb = mau, TieuDe = "Mẫu " + i, TomTat = "Tóm", DiemSo = i, NgayCapNhat = Day, TrangThai = true },
				e => "TieuDe = '" + e.TieuDe + "'", MauWebColumn.Id, e => e.DiemSo = 9, e => e.DiemSo);
			int count;
			// Row offset 1 over the two surviving rows, Mẫu 1 and Mẫu 2, leaves Mẫu 2, with count
			// 2.
			TList<MauWeb> rows = mauWeb.GetByIdLoaiMauWeb(mau, 1, 5, out count);
			Assert.Equal(new object[] { 2, "Mẫu 2", Day }, new object[] { count, Assert.Single(rows).TieuDe, rows[0].NgayCapNhat });
			// ExcludeChildren still loads the IdLoaiMauWeb source.
			mauWeb.DeepLoad(rows[0], false, DeepLoadType.ExcludeChildren);
			Assert.Equal("Shop", rows[0].IdLoaiMauWebSource.TenLoaiMauWeb);
		}

		[Fact]
		public void KhoaHocServiceGetsByTypeAndDeepLoadsTypeAndContacts()
		{
			int loai = Row("INSERT INTO dbo.LoaiKhoaHoc (TenLoaiKhoaHoc, TrangThai) VALUES (N'Lập trình', 1)");
			// Both courses use the same insert text, so they differ only by identity; only the
			// second gets a LienHeKhoaHoc row.
			string course = "INSERT INTO dbo.KhoaHoc (IdLoaiKhoaHoc, TenKhoaHoc, TomTat, NgayCapNhat, TrangThai) VALUES (" + loai + ", N'KH', N'Tóm tắt', '2024-05-06', 1)";
			int first = Row(course), second = Row(course), count;
			Row("INSERT INTO dbo.LienHeKhoaHoc (IdKhoaHoc) VALUES (" + second + ")");
			KhoaHocService service = new KhoaHocService();
			TList<KhoaHoc> rows = service.GetByIdLoaiKhoaHoc(loai, 0, 10, out count);
			// Rows come back in id order with count 2.
			Assert.Equal(new[] { 2, first, second }, new[] { count, rows[0].Id, rows[1].Id });
			service.DeepLoad(rows, false, DeepLoadType.IncludeChildren);
			Assert.Equal("Lập trình", rows[1].IdLoaiKhoaHocSource.TenLoaiKhoaHoc);
			// DeepLoad fills each row's own child collection: empty for the first, one contact for
			// the second.
			Assert.Empty(rows[0].LienHeKhoaHocCollection);
			Assert.Equal(second, Assert.Single(rows[1].LienHeKhoaHocCollection).IdKhoaHoc);
		}
	}
}
