/*
 * Tests four tables that follow one pattern, so a generic helper drives each provider through
 * insert, read, paging, find, update and delete. The helper runs once inside a transaction that is
 * rolled back, then again directly against the database. Each test picks a group value no other
 * row has, either a fresh GUID string or the id of a newly inserted lookup row, so counts and
 * orderings only see the rows it made. The helper returns the first inserted row as read back. The
 * test then checks the columns its factory set and the foreign-key lookups its provider offers.
 */
using System;
using System.Data;
using System.Linq;
using VALLAVIO.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Entities;
using Xunit;

namespace VALLAVIO.Tests
{
	/// <summary>
	/// The GiangVien, BaoGia, LienHeThietKeWeb and LoaiDichVu tables through their own providers and SQL.
	/// </summary>
	public class DataTableTests
	{
		/// <summary>
		/// A fixed timestamp with a non-zero time part, so round-trip checks compare the whole
		/// value exactly.
		/// </summary>
		private static readonly DateTime Day = new DateTime(2024, 5, 6, 7, 8, 9);

		public DataTableTests()
		{
			// Builds the shared database on the first call of the run; later constructors return
			// at once.
			TestDatabase.Create();
		}

		private static int NewRow(string insert)
		{
			// SCOPE_IDENTITY appended to the insert returns the new row's identity, and
			// Convert.ToInt32 accepts whatever numeric type the scalar comes back as.
			return Convert.ToInt32(DataRepository.Provider.ExecuteScalar(CommandType.Text, insert + "; SELECT SCOPE_IDENTITY()"));
		}

		private static int[] Ids<E>(TList<E> rows) where E : EntityBase
		{
			// Projects rows to their ids so assertions compare order and membership by id alone.
			return rows.Select(e => e.Id).ToArray();
		}

		/// <summary>
		/// Runs the shared operations in a transaction that is rolled back, then without one; returns the first row
		/// as read back. <paramref name="make"/> gives a row of the group (<paramref name="group"/> = <paramref name="value"/>)
		/// with the name column <paramref name="name"/> set; <paramref name="rename"/> sets it.
		/// </summary>
		private static E Check<E, K>(EntityProviderBaseCore<E, K> p, Func<string, E> make, Action<E, string> rename, Enum group, object value, Enum name)
			where E : EntityBase, IEntityId<K>, new() where K : IEntityKey, new()
		{
			using (TransactionManager tm = DataRepository.Provider.CreateTransaction())
			{
				tm.BeginTransaction();
				// The first pass runs every operation under the transaction, so transactional
				// reads must see the pass's own inserts and deletes.
				Check(tm, p, make, rename, group, value, name);
				// Rolling back here is what lets the second pass, which reuses the same group
				// value, still expect exactly three rows in the group.
				tm.Rollback();
			}
			return Check(null, p, make, rename, group, value, name);
		}

		/// <summary>
		/// Inserts rows named a, b and c plus a shared random suffix t, and expects consecutive
		/// identities. GetPaged takes a page index: sorted by name descending the group is c, b, a,
		/// so page 1 of size 2 holds only a, with count 3. Find with filters takes a row offset:
		/// excluding a leaves c, b, and offset 1 gives b, with count 2. The 'B' lookup expects
		/// case-insensitive matching. An unknown column must throw ArgumentException, and a null
		/// filter and sort return every row. Finally b is renamed, updated and deleted once, and a
		/// is returned as stored.
		/// </summary>
		private static E Check<E, K>(TransactionManager tm, EntityProviderBaseCore<E, K> p, Func<string, E> make, Action<E, string> rename, Enum group, object value, Enum name)
			where E : EntityBase, IEntityId<K>, new() where K : IEntityKey, new()
		{
			int count;
			string t = Guid.NewGuid().ToString("N").Substring(0, 8), where = group + " = '" + value + "'";
			E a = make("a" + t), b = make("b" + t), c = make("c" + t);
			foreach (E e in new[] { a, b, c })
				Assert.True(p.Insert(tm, e));
			Assert.True(a.Id > 0 && b.Id == a.Id + 1 && c.Id == b.Id + 1);
			Assert.Equal(EntityState.Unchanged, b.EntityState);
			Assert.Equal(b.Id, p.GetById(tm, b.Id, 0, int.MaxValue, out count).Id);
			Assert.Null(p.GetById(tm, -1, 0, int.MaxValue, out count));
			TList<E> all = p.GetAll(tm, 0, int.MaxValue, out count);
			Assert.Equal(all.Count, count);
			Assert.Contains(c.Id, Ids(all));

			Assert.Equal(new[] { a.Id }, Ids(p.GetPaged(tm, where, name + " DESC", 1, 2, out count)));
			Assert.Equal(3, count);
			Assert.Equal(new[] { b.Id }, Ids(p.Find(tm, where + " AND " + name + " = 'B" + t + "'", 0, 10, out count)));
			Assert.Equal(1, count);
			Assert.Equal(new[] { a.Id, c.Id }, Ids(p.Find(tm, "Id = " + a.Id + " OR " + name + " = 'c" + t + "'", 0, 10, out count)));
			Assert.Empty(p.Find(tm, "Id = 1; DROP TABLE " + a.TableName, 0, 10, out count));
			Assert.Throws<ArgumentException>(() => p.Find(tm, "Nope = 1", 0, 10, out count));
			SqlFilterParameterCollection filters = new SqlFilterParameterCollection();
			filters.Add(group, "=", value);
			filters.Add(name, "<>", "a" + t);
			Assert.Equal(new[] { b.Id }, Ids(p.Find(tm, filters, name + " DESC", 1, 5, out count)));
			Assert.Equal(2, count);
			Assert.Equal(all.Count, p.Find(tm, null, null, 0, int.MaxValue, out count).Count);

			rename(b, "z" + t);
			Assert.True(p.Update(tm, b));
			Assert.Equal(EntityState.Unchanged, b.EntityState);
			Assert.Equal(new[] { b.Id }, Ids(p.Find(tm, name + " = 'z" + t + "'", 0, 10, out count)));
			Assert.True(p.Delete(tm, b.Id));
			Assert.False(p.Delete(tm, b.Id));
			Assert.Null(p.GetById(tm, b.Id, 0, 1, out count));
			return p.GetById(tm, a.Id, 0, 1, out count);
		}

		[Fact]
		public void GiangVienThroughTheProvider()
		{
			string nhom = Guid.NewGuid().ToString("N");
			// nhom is both the group column value and unique to this run, so the group holds only
			// the three rows Check inserts.
			GiangVien a = Check(DataRepository.GiangVienProvider,
				n => new GiangVien { NhomKyNang = nhom, TenGiangVien = n, TomTat = "Tóm tắt", NgayCapNhat = Day, TrangThai = true },
				(e, n) => e.TenGiangVien = n, GiangVienColumn.NhomKyNang, nhom, GiangVienColumn.TenGiangVien);
			Assert.Equal(nhom, a.NhomKyNang);
			Assert.Equal("Tóm tắt", a.TomTat);
			// The factory never sets AnhDaiDien, so it must read back as null.
			Assert.Null(a.AnhDaiDien);
			Assert.Equal(Day, a.NgayCapNhat);
			Assert.True(a.TrangThai);
		}

		[Fact]
		public void BaoGiaThroughTheProvider()
		{
			// Fresh LoaiBaoGia and LoaiTepTin rows give the foreign keys BaoGia needs and a group
			// no other test shares.
			int loai = NewRow("INSERT INTO dbo.LoaiBaoGia (TenLoaiBaoGia, TrangThai) VALUES (N'Báo giá', 1)"), count;
			int tep = NewRow("INSERT INTO dbo.LoaiTepTin (LoaiTepTin, TrangThai) VALUES (N'pdf', 1)");
			BaoGiaProviderBase p = DataRepository.BaoGiaProvider;
			BaoGia a = Check(p, n => new BaoGia { IdLoaiBaoGia = loai, TenBaoGia = n, DuongDan = "/a.pdf", IdLoaiTepTin = tep, NgayCapNhat = Day },
				(e, n) => e.TenBaoGia = n, BaoGiaColumn.IdLoaiBaoGia, loai, BaoGiaColumn.TenBaoGia);
			Assert.Equal("/a.pdf", a.DuongDan);
			// The factory never sets TrangThai, so the stored row reads back false.
			Assert.False(a.TrangThai);
			// After Check deletes b, the group holds a and a + 2; GetByIdLoaiBaoGia takes a row
			// offset, so start 1 skips a and leaves a + 2, with a total count of 2.
			TList<BaoGia> rows = p.GetByIdLoaiBaoGia(null, loai, 1, 5, out count);
			Assert.Equal(2, count);
			Assert.Equal(new[] { a.Id + 2 }, Ids(rows));
			// Both surviving rows share the same LoaiTepTin and come back in id order.
			Assert.Equal(new[] { a.Id, a.Id + 2 }, Ids(p.GetByIdLoaiTepTin(null, tep, 0, 5, out count)));
			// An id with no matching row gives an empty list, not null.
			Assert.Empty(p.GetByIdLoaiTepTin(null, -1, 0, 5, out count));
			// Both surviving rows have TrangThai 0, since the factory left it false.
			Assert.Equal(2, p.Find(null, "IdLoaiTepTin = " + tep + " AND TrangThai = 0", 0, 5, out count).Count);
		}

		[Fact]
		public void LienHeThietKeWebThroughTheProvider()
		{
			// A new LoaiThietKeWeb row supplies both the foreign key and the group, so
			// IdLoaiThietKeWeb filters see only this test's rows.
			int loai = NewRow("INSERT INTO dbo.LoaiThietKeWeb (TenLoaiThietKeWeb, TrangThai) VALUES (N'Web', 1)"), count;
			LienHeThietKeWebProviderBase p = DataRepository.LienHeThietKeWebProvider;
			LienHeThietKeWeb a = Check(p,
				n => new LienHeThietKeWeb { HoTen = n, DienThoai = "0901", ThuDienTu = "a@b.vn", IdLoaiThietKeWeb = loai, NoiDung = "Nội dung", NgayCapNhat = Day, TrangThai = true },
				(e, n) => e.HoTen = n, LienHeThietKeWebColumn.IdLoaiThietKeWeb, loai, LienHeThietKeWebColumn.HoTen);
			Assert.Equal("a@b.vn", a.ThuDienTu);
			Assert.Equal("Nội dung", a.NoiDung);
			// Same offset rule as BaoGia: with a and a + 2 left, start 1 returns only a + 2, and
			// count stays 2.
			Assert.Equal(new[] { a.Id + 2 }, Ids(p.GetByIdLoaiThietKeWeb(null, loai, 1, 5, out count)));
			Assert.Equal(2, count);
			// Every row from the factory shares DienThoai '0901', so both survivors match.
			Assert.Equal(2, p.Find(null, "IdLoaiThietKeWeb = " + loai + " AND DienThoai = '0901'", 0, 5, out count).Count);
		}

		[Fact]
		public void LoaiDichVuThroughTheProvider()
		{
			// LoaiDichVu rows are grouped by a random TomTat value rather than by a lookup id.
			string tomTat = Guid.NewGuid().ToString("N");
			LoaiDichVu a = Check(DataRepository.LoaiDichVuProvider,
				n => new LoaiDichVu { TenLoaiDichVu = n, TomTat = tomTat, NoiDung = "Nội dung", AnhDaiDien = "a.png", TrangThai = true },
				(e, n) => e.TenLoaiDichVu = n, LoaiDichVuColumn.TomTat, tomTat, LoaiDichVuColumn.TenLoaiDichVu);
			// These columns are checked only after the full run in Check, to confirm they were
			// stored as given.
			Assert.Equal("a.png", a.AnhDaiDien);
			Assert.Equal("Nội dung", a.NoiDung);
			Assert.True(a.TrangThai);
		}
	}
}
