/*
 * Sets up the shared test database and exercises the configured data provider through the KhoaHoc
 * table. TestDatabase.Create must run before any data access; every test class calls it from its
 * constructor, and its lock and flag make only the first call rebuild the file. The tests cover
 * provider configuration and its errors, create-read-update-delete with paging, transactions, deep
 * load and save, entity tracking, stored-procedure mode and the raw command overloads. Most tests
 * insert their own LoaiKhoaHoc row and work only with KhoaHoc rows under that id, so tests sharing
 * one database do not see each other's data.
 */
using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using VALLAVIO.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Data.SqlClient;
using VALLAVIO.Entities;
using Xunit;

// The tests share one database file and the static DataRepository, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALLAVIO.Tests
{
	/// <summary>
	/// The test database: a new SQLite file at the configured connection string, made from schema.sql and procedures.sql once per run.
	/// </summary>
	public static class TestDatabase
	{
		/// <summary>
		/// Guards created, so two first calls cannot both delete and rebuild the file.
		/// </summary>
		private static readonly object syncRoot = new object();
		/// <summary>
		/// Set only after every batch has run, so a failed build leaves it false and the next call
		/// starts again from a fresh file.
		/// </summary>
		private static bool created;

		/// <summary>
		/// Makes the database on the first call.
		/// </summary>
		public static void Create()
		{
			lock (syncRoot)
			{
				if (created)
					return;
				// Read from the same configuration entry the provider uses, so the scripts build
				// the database the provider opens.
				string connectionString = DataRepository.ConnectionStrings["VALLAVIO"].ConnectionString;
				// Takes everything after the first '=' as the file path, so the connection string
				// must hold a single key. File.Delete does nothing when the file is absent, so a
				// first run needs no existing file.
				File.Delete(connectionString.Substring(connectionString.IndexOf('=') + 1).Trim());
				// Schema comes before procedures, and both are read as embedded resources under
				// exactly these names. Each script is split at lines holding only GO, since GO
				// separates batches and is not itself SQL, and each batch runs as its own command.
				foreach (string file in new[] { "schema.sql", "procedures.sql" })
					using (StreamReader sql = new StreamReader(typeof(TestDatabase).Assembly.GetManifestResourceStream(file)))
						foreach (string batch in Regex.Split(sql.ReadToEnd(), @"^\s*GO\s*$", RegexOptions.Multiline))
							new SqlDatabase(connectionString).ExecuteNonQuery(CommandType.Text, batch);
				created = true;
			}
		}
	}

	public class DataTests
	{
		/// <summary>
		/// Fixed timestamp used for every NgayCapNhat so read-back values compare exactly.
		/// </summary>
		private static readonly DateTime Day = new DateTime(2024, 5, 6, 7, 8, 9);
		/// <summary>
		/// Both come from the static DataRepository, which configuration fills and every test
		/// shares.
		/// </summary>
		private readonly NetTiersProvider provider;
		private readonly KhoaHocProviderBase khoaHoc;

		public DataTests()
		{
			TestDatabase.Create();
			provider = DataRepository.Provider;
			khoaHoc = DataRepository.KhoaHocProvider;
		}

		/// <summary>
		/// Inserts a LoaiKhoaHoc with the given name and returns its identity; callers use the id
		/// as the group that isolates their KhoaHoc rows.
		/// </summary>
		private int NewLoai(string ten)
		{
			return Convert.ToInt32(provider.ExecuteScalar(CommandType.Text,
				"INSERT INTO dbo.LoaiKhoaHoc (TenLoaiKhoaHoc, TrangThai) VALUES (N'" + ten + "', 1); SELECT SCOPE_IDENTITY()"));
		}

		private KhoaHoc Insert(TransactionManager tm, int loai, string ten)
		{
			KhoaHoc entity = KhoaHoc.CreateKhoaHoc(loai, ten, null, "Tóm tắt", null, null, null, null, "100", Day, true);
			// Insert fills entity.Id with the new identity, which callers rely on.
			Assert.True(khoaHoc.Insert(tm, entity));
			return entity;
		}

		#region The provider starts from configuration
		[Fact]
		public void ProviderStartsFromConfiguration()
		{
			// The configured provider must be the SQL one running inline SQL rather than stored
			// procedures; KhoaHocThroughStoredProcedures builds a second instance for that mode.
			SqlNetTiersProvider sql = Assert.IsType<SqlNetTiersProvider>(provider);
			Assert.False(sql.UseStoredProcedure);
			Assert.Equal(DataRepository.ConnectionStrings["VALLAVIO"].ConnectionString, sql.ConnectionString);
			Assert.True(provider.IsTransactionSupported);
			// DataRepository hands out the same provider object the SqlNetTiersProvider holds.
			Assert.Same(sql.SqlKhoaHocProvider, DataRepository.KhoaHocProvider);
			int tables = 0;
			// Counts every static DataRepository property typed as a table provider and requires
			// each to be set, so the expected 28 must change when a table provider is added or
			// removed.
			foreach (PropertyInfo property in typeof(DataRepository).GetProperties())
				if (property.PropertyType.IsSubclassOf(typeof(ProviderBaseCore)))
				{
					Assert.NotNull(property.GetValue(null));
					tables++;
				}
			Assert.Equal(28, tables);
		}

		/// <summary>
		/// Each row leaves one setting empty or wrong and gives the exact ProviderException message
		/// Initialize must raise; 'Nope' names a connection string absent from configuration.
		/// </summary>
		[Theory]
		[InlineData(null, "VALLAVIO", "System.Data.SqlClient", "Empty or missing useStoredProcedure")]
		[InlineData("false", null, "System.Data.SqlClient", "Empty or missing connectionStringName")]
		[InlineData("false", "Nope", "System.Data.SqlClient", "Missing connection string")]
		[InlineData("false", "VALLAVIO", null, "Empty or missing providerInvariantName")]
		public void InitializeErrorsAreProviderExceptions(string useStoredProcedure, string connectionStringName, string invariantName, string message)
		{
			NameValueCollection config = new NameValueCollection();
			// Assigning null through the NameValueCollection indexer stores a null value, which
			// Initialize reports as empty or missing.
			config["useStoredProcedure"] = useStoredProcedure;
			config["connectionStringName"] = connectionStringName;
			config["providerInvariantName"] = invariantName;
			ProviderException error = Assert.Throws<ProviderException>(() => new SqlNetTiersProvider().Initialize("Sql", config));
			Assert.Equal(message, error.Message);
		}
		#endregion

		#region The KhoaHoc table
		[Fact]
		public void KhoaHocThroughTheProvider()
		{
			// Names carry the LoaiKhoaHoc id so the name searches below cannot match other tests'
			// rows.
			int loai = NewLoai("Web"), count;
			KhoaHoc a = Insert(null, loai, "a" + loai), b = Insert(null, loai, "b" + loai), c = Insert(null, loai, "c" + loai);
			Assert.True(a.Id > 0 && b.Id == a.Id + 1);
			Assert.Equal(EntityState.Unchanged, a.EntityState);

			KhoaHoc read = khoaHoc.GetById(null, b.Id, 0, int.MaxValue, out count);
			// Equality compares column values, so the read-back row equals the inserted instance.
			Assert.Equal(b, read);
			Assert.Equal(EntityState.Unchanged, read.EntityState);
			// A missing id gives null rather than an exception.
			Assert.Null(khoaHoc.GetById(null, -1, 0, int.MaxValue, out count));
			Assert.Equal(b, khoaHoc.Get(new KhoaHocKey(b.Id)));
			Assert.Contains(c, khoaHoc.GetAll());

			// GetByIdLoaiKhoaHoc takes a row offset: rows are a, b, c by id, start 1 skips a, and
			// count still reports all 3.
			TList<KhoaHoc> rows = khoaHoc.GetByIdLoaiKhoaHoc(null, loai, 1, 5, out count);
			Assert.Equal(3, count);
			Assert.Equal(new[] { b, c }, rows);

			// GetPaged takes a page index instead: sorted by name descending the rows are c, b, a,
			// so page 1 of size 2 is just a.
			rows = khoaHoc.GetPaged(null, "IdLoaiKhoaHoc = " + loai, "TenKhoaHoc DESC", 1, 2, out count);
			Assert.Equal(3, count);
			Assert.Equal(new[] { a }, rows);
			// With no sort the order is by id, so page 0 of size 2 is a, b.
			Assert.Equal(new[] { a, b }, khoaHoc.GetPaged("IdLoaiKhoaHoc = " + loai, null, 0, 2, out count));

			// Searching for 'B' plus the id finds b, which relies on case-insensitive string
			// comparison in the database.
			rows = khoaHoc.Find(null, "IdLoaiKhoaHoc = " + loai + " AND TenKhoaHoc = 'B" + loai + "'", 0, 10, out count);
			Assert.Equal(new[] { b }, rows);
			Assert.Equal(1, count);
			rows = khoaHoc.Find(null, "Id = " + a.Id + " OR TenKhoaHoc = 'c" + loai + "'", 0, 10, out count);
			Assert.Equal(new[] { a, c }, rows);

			SqlFilterParameterCollection filters = new SqlFilterParameterCollection();
			filters.Add(KhoaHocColumn.IdLoaiKhoaHoc, "=", loai);
			filters.Add(KhoaHocColumn.TenKhoaHoc, "<>", "a" + loai);
			// The sort builder's true flag gives descending order here: with a filtered out the
			// rows are c, b, and offset 1 leaves b.
			rows = khoaHoc.Find(null, filters, new SqlSortBuilder<KhoaHocColumn>().Append(KhoaHocColumn.TenKhoaHoc, true).ToString(), 1, 5, out count);
			Assert.Equal(2, count);
			Assert.Equal(new[] { b }, rows);

			// A non-ASCII name checks the Unicode round trip through Update.
			b.TenKhoaHoc = "Đổi tên";
			Assert.True(khoaHoc.Update(null, b));
			Assert.Equal(EntityState.Unchanged, b.EntityState);
			Assert.Equal("Đổi tên", khoaHoc.GetById(null, b.Id, 0, 1, out count).TenKhoaHoc);
			Assert.True(khoaHoc.Delete(null, b.Id));
			// A second delete of the same id returns false because no row is affected.
			Assert.False(khoaHoc.Delete(null, b.Id));
			Assert.Null(khoaHoc.Get(new KhoaHocKey(b.Id)));
		}

		[Fact]
		public void TransactionRollbackUndoesAndCommitKeeps()
		{
			int loai = NewLoai("Tm"), count;
			using (TransactionManager tm = provider.CreateTransaction())
			{
				// A new TransactionManager is not open until BeginTransaction.
				Assert.False(tm.IsOpen);
				tm.BeginTransaction();
				Assert.True(tm.IsOpen);
				KhoaHoc a = Insert(tm, loai, "a");
				a.TomTat = "changed";
				Assert.True(khoaHoc.Update(tm, a));
				// Reads that pass tm see the transaction's own uncommitted changes.
				Assert.Equal("changed", khoaHoc.GetById(tm, a.Id, 0, 1, out count).TomTat);
				Assert.Single(khoaHoc.Find(tm, "IdLoaiKhoaHoc = " + loai, 0, 10, out count));
				Assert.Single(khoaHoc.GetPaged(tm, "IdLoaiKhoaHoc = " + loai, null, 0, 10, out count));
				Assert.True(khoaHoc.Delete(tm, a.Id));
				Insert(tm, loai, "b");
				// Rollback closes the manager and undoes the insert, update and delete of a and
				// the insert of b, so no row remains under loai.
				tm.Rollback();
				Assert.False(tm.IsOpen);
				Assert.Empty(khoaHoc.GetByIdLoaiKhoaHoc(null, loai, 0, 10, out count));

				// The same manager can begin a second transaction after a rollback, and committing
				// keeps c.
				tm.BeginTransaction();
				KhoaHoc c = Insert(tm, loai, "c");
				tm.Commit();
				Assert.Equal(c, khoaHoc.Get(new KhoaHocKey(c.Id)));
			}
		}

		[Fact]
		public void SaveDeepLoadAndDeepSave()
		{
			int loai = NewLoai("Sâu"), other = NewLoai("Khác"), count;
			KhoaHoc a = KhoaHoc.CreateKhoaHoc(loai, "a", null, "t", null, null, null, null, null, Day, false);
			// Save inserts an entity that has never been stored and fills its Id.
			khoaHoc.Save(null, a);
			Assert.True(a.Id > 0);
			// A child LienHeKhoaHoc row is added directly so DeepLoad has a child collection to
			// fill.
			provider.ExecuteNonQuery(CommandType.Text, "INSERT INTO dbo.LienHeKhoaHoc (IdKhoaHoc) VALUES (" + a.Id + ")");

			// IncludeChildren fills both the parent lookup source and the child collection.
			khoaHoc.DeepLoad(null, a, false, DeepLoadType.IncludeChildren);
			Assert.Equal("Sâu", a.IdLoaiKhoaHocSource.TenLoaiKhoaHoc);
			Assert.Equal(a.Id, Assert.Single(a.LienHeKhoaHocCollection).IdKhoaHoc);
			KhoaHoc b = khoaHoc.Get(new KhoaHocKey(a.Id));
			// ExcludeChildren with TList<LienHeKhoaHoc> named skips that collection yet still
			// loads IdLoaiKhoaHocSource.
			khoaHoc.DeepLoad(null, new TList<KhoaHoc> { b }, false, DeepLoadType.ExcludeChildren, typeof(TList<LienHeKhoaHoc>));
			Assert.NotNull(b.IdLoaiKhoaHocSource);
			Assert.Empty(b.LienHeKhoaHocCollection);

			// DeepSave takes the foreign key from the replaced source entity, moving a to the
			// other LoaiKhoaHoc.
			a.IdLoaiKhoaHocSource = DataRepository.LoaiKhoaHocProvider.GetById(null, other, 0, 1, out count);
			a.TomTat = "deep";
			Assert.True(khoaHoc.DeepSave(null, a, DeepSaveType.IncludeChildren));
			Assert.Equal(other, khoaHoc.Get(new KhoaHocKey(a.Id)).IdLoaiKhoaHoc);

			TList<KhoaHoc> list = khoaHoc.GetByIdLoaiKhoaHoc(null, other, 0, 10, out count);
			// The list now holds a changed existing row and a new one; Save on the list updates
			// the first and inserts the second.
			list.Add(KhoaHoc.CreateKhoaHoc(other, "new", null, "t", null, null, null, null, null, Day, true));
			list[0].TrangThai = true;
			khoaHoc.Save(null, list);
			Assert.Equal(2, khoaHoc.GetByIdLoaiKhoaHoc(null, other, 0, 10, out count).Count);
			// The child row goes first so that deleting a below leaves no LienHeKhoaHoc row
			// pointing at it.
			provider.ExecuteNonQuery(CommandType.Text, "DELETE FROM dbo.LienHeKhoaHoc WHERE IdKhoaHoc = " + a.Id);
			// Removing from a TList moves a into its deleted items, so DeepSave deletes it from
			// the table.
			list.RemoveAt(0);
			Assert.True(khoaHoc.DeepSave(null, list, DeepSaveType.IncludeChildren));
			// Delete on the list removes the one remaining row and returns how many it deleted.
			Assert.Equal(1, khoaHoc.Delete(null, list));
			Assert.Empty(khoaHoc.GetByIdLoaiKhoaHoc(null, other, 0, 10, out count));
		}

		[Fact]
		public void EntityTrackingReusesRowsUntilUpdateOrDelete()
		{
			int loai = NewLoai("Theo dõi"), count;
			int id = Insert(null, loai, "a").Id;
			// Tracking is a switch on the shared provider, so the finally block must turn it off
			// again for the other tests.
			provider.EnableEntityTracking = true;
			try
			{
				KhoaHoc first = khoaHoc.GetById(null, id, 0, 1, out count);
				Assert.True(first.IsEntityTracked);
				// With tracking on, any read of the same key returns the one tracked instance.
				Assert.Same(first, khoaHoc.GetByIdLoaiKhoaHoc(null, loai, 0, 1, out count)[0]);
				// The row is changed outside the provider; a re-read refreshes the tracked
				// instance in place rather than returning a new one.
				provider.ExecuteNonQuery(CommandType.Text, "UPDATE dbo.KhoaHoc SET TomTat = N'mới' WHERE Id = " + id);
				khoaHoc.GetById(null, id, 0, 1, out count);
				Assert.True(first == khoaHoc.GetById(null, id, 0, 1, out count) && first.TomTat == "mới" && first.IsEntityTracked);
				// Update ends tracking of first, so the next read builds and tracks a fresh
				// instance.
				khoaHoc.Update(null, first);
				KhoaHoc second = khoaHoc.GetById(null, id, 0, 1, out count);
				Assert.NotSame(first, second);
				Assert.Same(second, khoaHoc.Get(new KhoaHocKey(id)));
				khoaHoc.Delete(null, id);
				// Deleting the row also removes its tracking entry.
				Assert.Null(EntityManager.LocateEntity<KhoaHoc>(second.EntityTrackingKey));
			}
			finally
			{
				provider.EnableEntityTracking = false;
			}
		}

		[Fact]
		public void FindAndTransactionErrors()
		{
			int count;
			// A where clause naming an unknown column is rejected with ArgumentException.
			Assert.Throws<ArgumentException>(() => khoaHoc.Find(null, "Nope = 1", 0, 10, out count));
			// A clause with a trailing second statement gives an empty result rather than an
			// error.
			Assert.Empty(khoaHoc.Find(null, "Id = 1; DROP TABLE KhoaHoc", 0, 10, out count));
			// The sort expression and the filter operator are checked too: extra text in either
			// throws ArgumentException.
			Assert.Throws<ArgumentException>(() => khoaHoc.Find(null, new SqlFilterParameterCollection(), "Id; DROP TABLE KhoaHoc", 0, 10, out count));
			Assert.Throws<ArgumentException>(() => new SqlFilterParameterCollection().Add(KhoaHocColumn.Id, "= 1 OR 1 =", 1));
			SqlDatabase database = new SqlDatabase("Data Source=x");
			// With false, an unknown procedure name throws ArgumentException; with true, a
			// StoredProcedure command is returned for the same name.
			Assert.Throws<ArgumentException>(() => StoredProcedureProvider.GetCommandWrapper(database, "dbo.Nope", false));
			Assert.Equal(CommandType.StoredProcedure, StoredProcedureProvider.GetCommandWrapper(database, "dbo.Nope", true).CommandType);
			// tm is created but not begun, so calls through it fail: a read throws DataException,
			// a raw command throws ArgumentNullException, and Commit throws
			// InvalidOperationException.
			TransactionManager tm = provider.CreateTransaction();
			Assert.Throws<DataException>(() => khoaHoc.GetById(tm, 1, 0, 1, out count));
			Assert.Throws<ArgumentNullException>(() => provider.ExecuteNonQuery(tm, CommandType.Text, "DELETE FROM dbo.KhoaHoc"));
			Assert.Throws<InvalidOperationException>(() => tm.Commit());
			tm.BeginTransaction();
			// Beginning a transaction that is already open is an error.
			Assert.Throws<InvalidOperationException>(() => tm.BeginTransaction());
			// Dispose closes an open manager, leaving IsOpen false.
			tm.Dispose();
			Assert.False(tm.IsOpen);
		}

		[Fact]
		public void KhoaHocThroughStoredProcedures()
		{
			// A separate provider instance is set up for stored procedures over the same
			// connection, so the shared configured provider stays in inline SQL mode.
			NameValueCollection config = new NameValueCollection();
			config["useStoredProcedure"] = "true";
			config["connectionStringName"] = "VALLAVIO";
			config["providerInvariantName"] = "System.Data.SqlClient";
			SqlNetTiersProvider sql = new SqlNetTiersProvider();
			sql.Initialize("Sql", config);
			// Every call below goes through this provider, so each KhoaHoc procedure it uses must
			// exist in the database.
			KhoaHocProviderBase stored = sql.KhoaHocProvider;
			int loai = NewLoai("Thủ tục"), count;
			KhoaHoc a = KhoaHoc.CreateKhoaHoc(loai, "a", null, "t", null, null, null, null, null, Day, true);
			KhoaHoc b = KhoaHoc.CreateKhoaHoc(loai, "b", null, "t", null, null, null, null, null, Day, true);
			Assert.True(stored.Insert(null, a) && stored.Insert(null, b) && b.Id == a.Id + 1);
			b.TomTat = "đổi";
			Assert.True(stored.Update(null, b));
			Assert.Equal("đổi", stored.GetById(null, b.Id, 0, 1, out count).TomTat);
			Assert.Contains(b, stored.GetAll());
			Assert.Equal(new[] { a, b }, stored.GetByIdLoaiKhoaHoc(null, loai, 0, 10, out count));
			// In id-descending order, page index 1 of size 1 is a, and count covers both rows.
			Assert.Equal(new[] { a }, stored.GetPaged(null, "IdLoaiKhoaHoc = " + loai, "Id DESC", 1, 1, out count));
			Assert.Equal(2, count);
			Assert.Equal(new[] { b }, stored.Find(null, "IdLoaiKhoaHoc = " + loai + " AND TenKhoaHoc = 'b'", 0, 10, out count));
			Assert.True(stored.Delete(null, a.Id));
			Assert.Null(stored.GetById(null, a.Id, 0, 1, out count));
		}
		#endregion

		#region Raw commands and transactions
		[Fact]
		public void RawCommandsWithAndWithoutTransaction()
		{
			int loai = NewLoai("Thô");
			KhoaHoc a = Insert(null, loai, "a"), b = Insert(null, loai, "b");
			string select = "SELECT TenLoaiKhoaHoc FROM dbo.LoaiKhoaHoc WHERE Id = " + loai;
			// This SqlDatabase on the same connection string is used only to build DbCommand
			// objects for the command overloads.
			SqlDatabase database = new SqlDatabase(((SqlNetTiersProvider)provider).ConnectionString);

			// Each raw overload is tried in turn: by procedure name with parameter values, by a
			// prepared command, and by CommandType with text.
			Assert.Equal(1, provider.ExecuteNonQuery("dbo.KhoaHoc_Delete", a.Id));
			// ExecuteScalar gives the first column of the first row, here the Id.
			Assert.Equal(loai, Convert.ToInt32(provider.ExecuteScalar("dbo.LoaiKhoaHoc_GetById", loai)));
			using (IDataReader reader = provider.ExecuteReader("dbo.LoaiKhoaHoc_GetById", loai))
				Assert.True(reader.Read() && (string)reader["TenLoaiKhoaHoc"] == "Thô");
			Assert.Equal("Thô", provider.ExecuteDataSet("dbo.LoaiKhoaHoc_GetById", loai).Tables[0].Rows[0]["TenLoaiKhoaHoc"]);
			// This rename runs outside any transaction, so it is committed at once, which the
			// check after the rollback relies on.
			provider.ExecuteNonQuery(database.GetSqlStringCommand("UPDATE dbo.LoaiKhoaHoc SET TenLoaiKhoaHoc = N'Hai' WHERE Id = " + loai));
			Assert.Equal("Hai", provider.ExecuteScalar(database.GetSqlStringCommand(select)));
			using (IDataReader reader = provider.ExecuteReader(database.GetSqlStringCommand(select)))
				Assert.True(reader.Read());
			Assert.Single(provider.ExecuteDataSet(database.GetSqlStringCommand(select)).Tables[0].Rows);
			Assert.Equal("Hai", provider.ExecuteScalar(CommandType.Text, select));
			using (IDataReader reader = provider.ExecuteReader(CommandType.Text, select))
				Assert.True(reader.Read());
			Assert.Single(provider.ExecuteDataSet(CommandType.Text, select).Tables[0].Rows);

			// The same overloads again, each given tm so they run inside the transaction.
			using (TransactionManager tm = provider.CreateTransaction())
			{
				tm.BeginTransaction();
				// Deleting b inside the transaction affects one row, and the rollback below brings
				// it back.
				Assert.Equal(1, provider.ExecuteNonQuery(tm, "dbo.KhoaHoc_Delete", b.Id));
				Assert.Equal(loai, Convert.ToInt32(provider.ExecuteScalar(tm, "dbo.LoaiKhoaHoc_GetById", loai)));
				using (IDataReader reader = provider.ExecuteReader(tm, "dbo.LoaiKhoaHoc_GetById", loai))
					Assert.True(reader.Read());
				Assert.Single(provider.ExecuteDataSet(tm, "dbo.LoaiKhoaHoc_GetById", loai).Tables[0].Rows);
				provider.ExecuteNonQuery(tm, database.GetSqlStringCommand("UPDATE dbo.LoaiKhoaHoc SET TenLoaiKhoaHoc = N'Bốn' WHERE Id = " + loai));
				Assert.Equal("Bốn", provider.ExecuteScalar(tm, database.GetSqlStringCommand(select)));
				using (IDataReader reader = provider.ExecuteReader(tm, database.GetSqlStringCommand(select)))
					Assert.True(reader.Read());
				Assert.Single(provider.ExecuteDataSet(tm, database.GetSqlStringCommand(select)).Tables[0].Rows);
				Assert.Equal(1, provider.ExecuteNonQuery(tm, CommandType.Text, "UPDATE dbo.LoaiKhoaHoc SET TrangThai = 0 WHERE Id = " + loai));
				Assert.Equal("Bốn", provider.ExecuteScalar(tm, CommandType.Text, select));
				using (IDataReader reader = provider.ExecuteReader(tm, CommandType.Text, select))
					Assert.True(reader.Read());
				Assert.Single(provider.ExecuteDataSet(tm, CommandType.Text, select).Tables[0].Rows);
				tm.Rollback();
			}
			// After the rollback the name is the committed 'Hai' again rather than 'Bốn', and b
			// exists again.
			Assert.Equal("Hai", provider.ExecuteScalar(CommandType.Text, select));
			Assert.Equal(b, khoaHoc.Get(new KhoaHocKey(b.Id)));
		}
		#endregion
	}
}
