/*
 * Runs VideoService and the shared service rules against a freshly rebuilt test database. Each
 * test makes its category rows with raw SQL helpers and its videos with the factory method, then
 * checks query results, transactions, exception policy, role checks and validation. The
 * constructor drops any ambient ConnectionScope, rebuilds the database and installs an Admin
 * principal. Dispose drops the scope again and restores the principal captured before the
 * constructor ran, so thread state is left as it was found.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Principal;
using System.Threading;
using VALLAVIO.Data;
using VALLAVIO.Entities;
using VALLAVIO.Services;
using Xunit;

namespace VALLAVIO.Tests
{
	/// <summary>
	/// VideoService over tbVideos, then the rules it rests on, each also through services that
	/// keep ServiceBase's implementation (QuangCao, KhoaHoc). App.config lets only the Admin role delete
	/// videos and save adverts and has ServiceLayerExceptionPolicy rethrow.
	/// </summary>
	public class ServiceTests : IDisposable
	{
		/// <summary>
		/// Fixed date given to every video the helpers create, so no row depends on the clock.
		/// </summary>
		private static readonly DateTime Day = new DateTime(2024, 5, 6, 7, 8, 9);
		private static readonly IPrincipal Admin = new GenericPrincipal(new GenericIdentity("admin"), new[] { "Admin" });
		/// <summary>
		/// Field initializers run before the constructor body, so this holds the caller's principal
		/// and not Admin, and Dispose can put it back.
		/// </summary>
		private readonly IPrincipal principal = Thread.CurrentPrincipal;
		private readonly VideoService service = new VideoService();
		private readonly QuangCaoService quangCao = new QuangCaoService();

		public ServiceTests()
		{
			// Drops any scope a previous test left on this thread before the database is rebuilt,
			// so no connection or transaction carries over.
			ConnectionScope.Current.Dispose();
			TestDatabase.Create();
			// The tests that delete videos or save adverts need this role;
			// RefusalComesBeforeTheData swaps in an anonymous principal when it needs one.
			Thread.CurrentPrincipal = Admin;
		}

		public void Dispose()
		{
			ConnectionScope.Current.Dispose();
			Thread.CurrentPrincipal = principal;
		}

		/// <summary>
		/// Bypasses the services and returns the new identity, read back by SCOPE_IDENTITY() in the
		/// same batch.
		/// </summary>
		private static int NewLoai(string ten)
		{
			return Convert.ToInt32(DataRepository.Provider.ExecuteScalar(CommandType.Text,
				"INSERT INTO dbo.tbLoaiVideos (TenLoaiVideo, TrangThai) VALUES (N'" + ten + "', 1); SELECT SCOPE_IDENTITY()"));
		}

		/// <summary>
		/// Inserts the category row but returns an unsaved advert, so each test chooses how and
		/// when it is written.
		/// </summary>
		private static QuangCao NewAd(string ten)
		{
			int loai = Convert.ToInt32(DataRepository.Provider.ExecuteScalar(CommandType.Text,
				"INSERT INTO dbo.LoaiQuangCao (TenLoaiQuangCao, TrangThai) VALUES (N'" + ten + "', 1); SELECT SCOPE_IDENTITY()"));
			return new QuangCao { IdLoaiQuangCao = loai, TenQuangCao = ten, TrangThai = true };
		}

		private static Video New(int loai, string tieuDe)
		{
			// The title is also passed as the fourth argument, which the Find on MaCode = 'C' and
			// the MaCode sort later depend on.
			return VideoService.CreateVideo(loai, tieuDe, "Tóm tắt", tieuDe, Day, true);
		}

		private static int[] Ids(TList<Video> rows)
		{
			return rows.Select(v => v.Id).ToArray();
		}

		[Fact]
		public void VideoServiceDoesEveryOperation()
		{
			int loai = NewLoai("Hướng dẫn"), other = NewLoai("Khác"), count;
			Video a = New(loai, "a");
			Assert.True(service.Insert(a));
			// The list comes back with ids filled in and in insertion order, which is why b, c and
			// d can be taken by index.
			TList<Video> list = service.Insert(new TList<Video> { New(loai, "b"), New(loai, "c"), New(loai, "d") });
			Video b = list[0], c = list[1], d = list[2];
			Assert.True(a.Id > 0 && b.Id > a.Id);

			Assert.Equal("a", service.GetById(a.Id).TieuDe);
			Assert.Equal("b", service.Get(new VideoKey(b.Id)).TieuDe);
			Assert.True(service.GetAll(0, 1000, out count).Count >= 4 && count >= 4);
			Assert.Contains(d.Id, Ids(service.GetAll()));
			// The category holds a, b, c, d in insert order; page 1 of size 2 is b, c, while count
			// reports all four rows.
			Assert.Equal(new[] { b.Id, c.Id }, Ids(service.GetByIdLoaiVideo(loai, 1, 2, out count)));
			Assert.Equal(4, count);
			// Sorted TieuDe DESC the order is d, c, b, a; page 1 of size 2 skips d and c and
			// yields b, a.
			Assert.Equal(new[] { b.Id, a.Id }, Ids(service.GetPaged("IdLoaiVideo = " + loai, "TieuDe DESC", 1, 2, out count)));
			Assert.Equal(4, service.GetTotalItems("IdLoaiVideo = " + loai, out count));
			// 'C' finds c's MaCode 'c' only under a case-insensitive collation, which this
			// assertion relies on.
			Assert.Equal(new[] { c.Id }, Ids(service.Find("IdLoaiVideo = " + loai + " AND MaCode = 'C'")));

			SqlFilterParameterCollection filters = new SqlFilterParameterCollection();
			filters.Add(VideoColumn.IdLoaiVideo, "=", loai);
			filters.Add(VideoColumn.TieuDe, "<>", "a");
			Assert.Equal(new[] { d.Id, c.Id, b.Id }, Ids(service.Find(filters, "TieuDe DESC")));
			// Sorted by MaCode the filtered rows are b, c, d; page 1 of size 1 is c, and count is
			// all three.
			Assert.Equal(new[] { c.Id }, Ids(service.Find(filters, new SqlSortBuilder<VideoColumn>().Append(VideoColumn.MaCode), 1, 1, out count)));
			Assert.Equal(3, count);

			a.TomTat = "Đổi";
			Assert.True(service.Update(a));
			b.TrangThai = false;
			service.Save(b);
			c.MaCode = "cc";
			d.MaCode = "dd";
			service.Update(list);
			d.TrangThai = false;
			service.Save(list);
			Assert.Equal("Đổi", service.GetById(a.Id).TomTat);
			// N'đỔi' matching 'Đổi' by both = and LIKE with a one-character wildcard relies on a
			// case-insensitive collation.
			Assert.Equal(new[] { a.Id }, Ids(service.GetPaged("IdLoaiVideo = " + loai + " AND TomTat = N'đỔi' AND TomTat LIKE N'đ_I'", "Id", 0, 10, out count)));
			Assert.Equal(new[] { b.Id, d.Id }, Ids(service.Find("IdLoaiVideo = " + loai + " AND TrangThai = False")));
			Assert.Equal("cc", service.GetById(c.Id).MaCode);

			Video loaded = service.DeepLoadById(a.Id, false, DeepLoadType.IncludeChildren);
			Assert.Equal("Hướng dẫn", loaded.IdLoaiVideoSource.TenLoaiVideo);
			service.DeepLoad(b);
			Assert.Equal(loai, b.IdLoaiVideoSource.Id);
			service.DeepLoad(list, false, DeepLoadType.IncludeChildren, typeof(LoaiVideo));
			Assert.Equal(loai, c.IdLoaiVideoSource.Id);
			// Only the Id is set on the new source; the GetByIdLoaiVideo check below expects
			// DeepSave to move c into that category.
			c.IdLoaiVideoSource = new LoaiVideo { Id = other };
			Assert.True(service.DeepSave(c));
			Assert.Equal(new[] { c.Id }, Ids(service.GetByIdLoaiVideo(other)));

			Assert.True(service.Delete(a.Id));
			Assert.True(service.Delete(new VideoKey(b.Id)));
			Assert.True(service.Delete(c));
			service.Delete(new TList<Video> { d });
			// Zero rows across both categories confirms that each Delete overload removed its row.
			Assert.Equal(0, service.GetTotalItems("IdLoaiVideo IN (" + loai + ", " + other + ")", out count));
		}

		[Fact]
		public void CallerTransactionIsTheCallersToCommit()
		{
			Video undone = New(NewLoai("Giao dịch"), "undone"), kept = New(undone.IdLoaiVideo, "kept");
			QuangCao ad = NewAd("Giao dịch");
			// Disposing this scope without Complete must undo both inserts, which shows that both
			// services enlist in the ambient transaction.
			using (ConnectionScope scope = ConnectionScope.CreateTransaction())
			{
				Assert.True(service.Insert(undone));
				Assert.True(quangCao.Insert(ad));
				Assert.True(scope.HasTransaction);
				// These reads see uncommitted rows because they run on the same transaction.
				Assert.NotNull(service.GetById(undone.Id));
				Assert.NotNull(quangCao.Get(ad.EntityId));
			}
			Assert.Null(service.GetById(undone.Id));
			Assert.Null(quangCao.Get(ad.EntityId));

			// Without an explicit scope the insert uses ConnectionScope.Current; the read after
			// disposing it checks that the row survived.
			Assert.True(service.Insert(kept));
			ConnectionScope.Current.Dispose();
			Assert.NotNull(service.GetById(kept.Id));
			using (ConnectionScope scope = ConnectionScope.CreateTransaction())
			{
				Assert.True(service.Delete(kept.Id));
				scope.Complete();
			}
			Assert.Null(service.GetById(kept.Id));
		}

		[Fact]
		public void ErrorsGoThroughTheExceptionPolicy()
		{
			int count;
			Video undone = New(NewLoai("Lỗi"), "undone");
			using (ConnectionScope.CreateTransaction())
			{
				Assert.True(service.Insert(undone));
				// No category row exists 1000 above a fresh id, so the foreign key fails; the
				// rethrow policy lets the DbException reach the test and closes the transaction.
				Assert.ThrowsAny<DbException>(() => service.Insert(New(undone.IdLoaiVideo + 1000, "orphan")));
				Assert.False(ConnectionScope.Current.TransactionManager.IsOpen);
			}
			// The failure also rolled back the earlier, successful insert.
			Assert.Null(service.GetById(undone.Id));
			Assert.Empty(service.GetByIdLoaiVideo(undone.IdLoaiVideo + 1000));
			QuangCao ad = NewAd("Lỗi");
			ad.TenQuangCao = new string('x', 51);
			// A 51-character name is expected to fail in the database as a DbException rather than
			// in entity validation.
			Assert.ThrowsAny<DbException>(() => quangCao.Insert(ad));
			// An unknown column in the where clause is expected to surface as ArgumentException.
			Assert.Throws<ArgumentException>(() => quangCao.Find("Nope = 1", 0, 10, out count));
			Assert.False(ConnectionScope.Current.TransactionManager.IsOpen);

			// Swallowed where the policy's postHandlingAction is None: another domain, another configuration.
			string config = Path.GetTempFileName();
			// The copy differs only in NotifyRethrow becoming None; a new AppDomain is used
			// because a domain's configuration file is fixed when the domain is created.
			File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("NotifyRethrow", "None"));
			AppDomain domain = AppDomain.CreateDomain("None", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
			try
			{
				// FindSwallowed is static and captures nothing, so it can run in the other domain;
				// it reports back through that domain's data.
				domain.DoCallBack(FindSwallowed);
				// When swallowed, each Find returns null and leaves its count at -1, giving "-1
				// -1". If either returned a list, nothing is stored and this fails.
				Assert.Equal("-1 -1", domain.GetData("count"));
			}
			finally
			{
				// The finally block removes the domain and the temporary file even when the
				// assertion fails.
				AppDomain.Unload(domain);
				File.Delete(config);
			}
		}

		private static void FindSwallowed()
		{
			int count, adCount;
			if (new VideoService().Find("Nope = 1", 0, 10, out count) == null && new QuangCaoService().Find("Nope = 1", 0, 10, out adCount) == null)
				AppDomain.CurrentDomain.SetData("count", count + " " + adCount);
			// Disposes the scope that the Finds opened in that domain.
			ConnectionScope.Current.Dispose();
		}

		[Fact]
		public void RefusalComesBeforeTheData()
		{
			Video video = New(NewLoai("Từ chối"), "v");
			QuangCao ad = NewAd("Từ chối");
			service.Insert(video);
			quangCao.Insert(ad);
			// Drops the scope used by the setup inserts so the refused calls can be seen not to
			// open a new one.
			ConnectionScope.Current.Dispose();
			// An empty name with no roles gives a caller without the Admin role.
			Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(""), null);
			Assert.Throws<SecurityException>(() => service.Delete(video.Id));
			ad.TenQuangCao = "Đổi";
			Assert.Throws<SecurityException>(() => quangCao.Save(ad));
			// A null transaction manager shows the role check ran before any transaction was set
			// up.
			Assert.Null(ConnectionScope.Current.TransactionManager);
			Assert.NotNull(service.GetById(video.Id));
			Assert.Equal("Từ chối", quangCao.Get(ad.EntityId).TenQuangCao);
		}

		[Fact]
		public void InvalidListThrowsBeforeAnyTransaction()
		{
			// One valid item and two invalid ones, a null title and a 101-character title;
			// category 1 is never reached.
			TList<Video> list = new TList<Video> { New(1, "ok"), New(1, null), New(1, new string('x', 101)) };
			// Every rule failure in the list ends up in one message, as the two Contains checks
			// show.
			EntityNotValidException error = Assert.Throws<EntityNotValidException>(() => service.Insert(list));
			Assert.Contains("Tieu De must not be null", error.Message);
			Assert.Contains("at most 100", error.Message);
			Assert.Throws<EntityNotValidException>(() => service.Update(list));
			Assert.Throws<EntityNotValidException>(() => service.Save(list));
			Assert.Throws<EntityNotValidException>(() => service.Delete(list));
			Assert.Throws<EntityNotValidException>(() => service.DeepSave(list));

			// KhoaHoc has rules and its service keeps ServiceBase's checks.
			KhoaHocService khoaHoc = new KhoaHocService();
			// A null TenKhoaHoc breaks a rule, so every write path below, Delete included, is
			// expected to reject the entity.
			KhoaHoc course = KhoaHoc.CreateKhoaHoc(1, null, null, "Tóm tắt", null, null, null, null, null, Day, true);
			Assert.Throws<EntityNotValidException>(() => khoaHoc.Insert(course));
			Assert.Throws<EntityNotValidException>(() => khoaHoc.Update(course));
			Assert.Throws<EntityNotValidException>(() => khoaHoc.Save(course));
			Assert.Throws<EntityNotValidException>(() => khoaHoc.Delete(course));
			Assert.Throws<EntityNotValidException>(() => khoaHoc.DeepSave(course));
			error = Assert.Throws<EntityNotValidException>(() => khoaHoc.DeepSave(new TList<KhoaHoc> { course }, DeepSaveType.IncludeChildren));
			Assert.Contains("Ten Khoa Hoc must not be null", error.Message);
			// Validation failed first, so no transaction was ever opened.
			Assert.Null(ConnectionScope.Current.TransactionManager);
		}
	}
}
