#region Using directives

using System;
using System.Data;
using System.ComponentModel;
using VALLAVIO.Entities;
using VALLAVIO.Data;
using VALLAVIO.Data.Bases;
using VALLAVIO.Services;

#endregion

namespace VALLAVIO.Services
{	
	#region VideoServiceBase
	
	///<summary>
	/// The base class of the NetTiers service class.
	///</summary>
	/// <remarks>
	///	This class allow you to encapsulate each Provider calls (for each entity returned by your DataSource) 
	/// into a SecurityContext checker allowing the service to be protected from unauthorized security context.
	///</remarks>
	[CLSCompliant(true)]
	[DataObject]
	public class VideoServiceBase : ServiceBase<VALLAVIO.Entities.Video, VALLAVIO.Entities.VideoKey>
	{		
		#region Custom Methods
		
		/// <summary>
		/// 	Creates a new <see cref="Video"/> instance.
		/// </summary>
		/// <param name="_idLoaiVideo"></param>
		/// <param name="_tieuDe"></param>
		/// <param name="_tomTat"></param>
		/// <param name="_maCode"></param>
		/// <param name="_ngayCapNhat"></param>
		/// <param name="_trangThai"></param>
		/// <returns>An instance of the <see cref="Video"/> class.</returns>
		public static Video CreateVideo(System.Int32  _idLoaiVideo, System.String  _tieuDe, System.String  _tomTat, System.String  _maCode, System.DateTime  _ngayCapNhat, System.Boolean  _trangThai)
		{			
			// This only builds the entity in memory. Nothing is validated or written until Insert
			// or Save is called.
			Video entity = new Video();			
			entity.IdLoaiVideo = _idLoaiVideo;
			entity.TieuDe = _tieuDe;
			entity.TomTat = _tomTat;
			entity.MaCode = _maCode;
			entity.NgayCapNhat = _ngayCapNhat;
			entity.TrangThai = _trangThai;
			return entity;
		}
		
		#endregion Custom Methods
		
		#region SecurityContext

		/// <summary>
		/// Gets the current security context instance.
		/// </summary>
		public static SecurityContext<Video> SecurityContext
		{
			// The same static instance is returned for every caller, so changes made through it
			// affect all services.
			get { return VideoServiceBase.securityContext; }
		}
		
		#endregion SecurityContext

			
		#region GetByIdLoaiVideo
		
		/// <summary>
		///		Gets <see cref="VALLAVIO.Entities.Video"/> objects by the Foreign Key Column <c>idLoaiVideo</c>.
		/// </summary>		
		/// <param name="_idLoaiVideo">Specifies a idLoaiVideo value.</param>
		/// <returns><see cref="TList&lt;Video&gt;"/> instance.</returns>
		/// <remarks>
		/// Data Source : tbVideos
		///  - FK_tblVideos_tblLoaiVideos : (tbVideos.idLoaiVideo) REFERENCES (tbLoaiVideos.id)
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Video> GetByIdLoaiVideo(System.Int32 _idLoaiVideo)
		{
			// The count is discarded here. Only the first defaultMaxRecords rows are returned.
			int count = -1;
			return GetByIdLoaiVideo(_idLoaiVideo, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		///		Gets <see cref="VALLAVIO.Entities.Video"/> objects by the Foreign Key Column <c>idLoaiVideo</c>.
		/// </summary>
		/// <param name="_idLoaiVideo">Specifies a idLoaiVideo value.</param>
		/// <param name="start">Specifies the start item.</param>
		/// <param name="pageLength">Specifies the number of items to return. Use this method to page the TList</param>
		/// <param name="totalCount">Returns the Total Item Count.</param>
		/// <returns><see cref="TList&lt;Video&gt;"/> instance.</returns>
		/// <remarks>
		/// Data Source : tbVideos
		///  - FK_tblVideos_tblLoaiVideos : (tbVideos.idLoaiVideo) REFERENCES (tbLoaiVideos.id)
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Video> GetByIdLoaiVideo(System.Int32 _idLoaiVideo, int start, int pageLength, out int totalCount)
		{
				// Authorization is checked before any connection or transaction is touched. A
				// refusal therefore leaves the connection scope unchanged.
				SecurityContext.IsAuthorized("GetByIdLoaiVideo");
			// totalCount is set before the try block because an out parameter must be assigned on
			// every path. It keeps the value -1 when the provider call fails and the error is
			// swallowed.
			totalCount = -1;

			VALLAVIO.Data.TransactionManager transactionManager = null;
			VALLAVIO.Entities.TList<VALLAVIO.Entities.Video> entityList = null;
            
			NetTiersProvider dataRepository  = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 					
				dataRepository = ConnectionScope.Current.DataProvider;
				// The provider result is copied into a new TList, so callers get a separate list
				// instance. The other read methods return the provider's list as is.
				entityList = new TList<VALLAVIO.Entities.Video>(dataRepository.VideoProvider.GetByIdLoaiVideo(transactionManager, _idLoaiVideo, start, pageLength, out totalCount));
            
                
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// Rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}

			return entityList;
		}
		#endregion
		
		#region GetById
		
		/// <summary>
		///	Gets a record from the tbVideos table through its 'id' unique column.
		/// </summary>
		/// <param name="key">Specifies the key of the <c>Video</c> instance to retrieve.</param>
		/// <returns><see cref="TList&lt;Video&gt;"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override VALLAVIO.Entities.Video Get(VALLAVIO.Entities.VideoKey key)
		{
			// key must not be null, because its Id is read without a check. Only the Id is used to
			// look the row up.
			return GetById(key.Id);
		}
		
		
		/// <summary>
		///		Gets <see cref="VALLAVIO.Entities.Video"/> objects by its primary key  
		///		<c>Id</c> which are managed by <c>DynamicGenericProvider</c> class.
		/// </summary>
		/// <param name="_id">Specifies the value of the id column.</param>
		/// <returns>Returns a <see cref="VALLAVIO.Entities.Video"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual VALLAVIO.Entities.Video GetById(System.Int32 _id)
		{
			int count = -1;
			return GetById(_id, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		///		Gets <see cref="VALLAVIO.Entities.Video"/> objects by its primary key  
		///		<c>Id</c> which are managed by <c>DynamicGenericProvider</c> class.
		/// </summary>
		/// <param name="_id">Specifies the value of the id column.</param>
		/// <param name="start">Specifies the start item.</param>
		/// <param name="pageLength">Specifies the number of items to return.
		/// Use this method to page the TList.</param>
		/// <param name="totalCount">Returns the Total Item Count.</param>
		/// <returns>Returns a <see cref="VALLAVIO.Entities.Video"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual VALLAVIO.Entities.Video GetById(System.Int32 _id, int start, int pageLength, out int totalCount)
		{
				// Although this is a primary-key lookup, start, pageLength and totalCount are
				// passed straight to the provider. The result is a single entity, or null when no
				// row matches.
				SecurityContext.IsAuthorized("GetById");
			totalCount = -1;

			VALLAVIO.Data.TransactionManager transactionManager = null;
			VALLAVIO.Entities.Video entity = null;
            
			NetTiersProvider dataRepository  = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault); 					
				dataRepository = ConnectionScope.Current.DataProvider;
				entity = dataRepository.VideoProvider.GetById(transactionManager, _id, start, pageLength, out totalCount);				
                            }
			catch (System.Exception exce)
			{
				#region Exception Handling

				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}

			// This value is null when no row has the id, and also when a failure was swallowed by
			// the exception policy.
			return entity;
		}
		#endregion

		
		#region GetAll

		/// <summary>
		///	Gets all rows from the tbVideos table.
		/// </summary>
		/// <returns><see cref="TList&lt;Video&gt;"/> class.</returns>			
		public override TList<VALLAVIO.Entities.Video> GetAll()
		{
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Gets all rows from the tbVideos table.
		/// </summary>
		/// <param name="start">Specifies the start item.</param>
		/// <param name="pageLength">Specifies the number of items to return. 
		/// Use this method to page the TList.</param>
		/// <param name="totalCount">Returns the Total Item Count.</param>
		/// <returns><see cref="TList&lt;Video&gt;"/> class.</returns>			
		public virtual TList<VALLAVIO.Entities.Video> GetAll(int start, int pageLength, out int totalCount)
		{
				SecurityContext.IsAuthorized("GetAll");
			totalCount = -1;

			VALLAVIO.Data.TransactionManager transactionManager = null;
			VALLAVIO.Entities.TList<VALLAVIO.Entities.Video> entityList = null;
			NetTiersProvider dataRepository  = null;
			
			try
			{
				// Read methods never commit. Any transaction they obtain stays open for the scope,
				// and they roll back only on error.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				entityList = dataRepository.VideoProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// Rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}

			return entityList;
		}
		#endregion
		

		#region GetPaged

		/// <summary>
		/// 	For the currently assigned BusinessProviderMode gets all rows from the <c>_Video</c> table; 
		/// 	retrieving only the page you request, with an optional WHERE clause,ORDER BY clause and / or joining on other table(s).
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;Video&gt;"/>.</returns>
		public virtual TList<Video> GetPaged(out int totalCount)
		{
			// Passing null for the where clause and the order by selects all rows in provider
			// order, limited to the first defaultMaxRecords rows.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// 	For the currently assigned BusinessProviderMode gets all rows from the <c>_Video</c> table; 
		/// 	retrieving only the page you request, with an optional WHERE clause,ORDER BY clause and / or joining on other table(s).
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="totalCount">out parameter to get total records for query</param> 
		/// <returns>A <see cref="TList&lt;Video&gt;"/>.</returns>
		public virtual TList<Video> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		///<summary>
		/// 	For the currently assigned BusinessProviderMode gets all rows from the <c>_Video</c> table; 
		/// 	retrieving only the page you request, with an optional WHERE clause,ORDER BY clause and / or joining on other table(s).
		///</summary>
		/// <param name="whereClause">Specifies the condition for the select operation.</param>
		/// <param name="orderBy">Specifies the sort criteria for the select operation.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;Video&gt;"/>.</returns>
		public override TList<Video> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			// Authorization comes first, then totalCount is assigned, so even a refused call
			// leaves no transaction behind.
			totalCount = -1;

			VALLAVIO.Data.TransactionManager transactionManager = null;
			VALLAVIO.Entities.TList<VALLAVIO.Entities.Video> entityList = null;
            
			
			NetTiersProvider dataRepository  = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// whereClause and orderBy are passed to the provider as raw text. The provider
				// defines how they are used in the query.
				entityList = dataRepository.VideoProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
            
                
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// Rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}

			return entityList;
		}
		
		///<summary>
		/// Gets Total row counts.
		///</summary>
		/// <param name="whereClause">Specifies the condition for the select operation.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="System.Int32"/>.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
		 	// This runs the full paged query only to fill totalCount, and the returned rows are
		 	// discarded. If the exception policy swallows an error, the result is -1.
		 	GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion

		#region Find

		/// <summary>
		///		Returns rows meeting the whereClause condition from the <c>_Video</c> table.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the select operation.</param>
		/// <returns>A <c>Video</c> Entity list (<see cref="TList&lt;Video&gt;"/>).</returns>
		public virtual TList<Video> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
			
		/// <summary>
		///		Returns rows meeting the whereClause condition from the <c>_Video</c> table.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the select operation.</param>
		/// <param name="start">Specifies the start item.</param>
		/// <param name="pageLength">Specifies the number of items to return. Use this method to page the TList.</param>
		/// <param name="totalCount">Returns the total record count.</param>
		/// <returns>A <c>Video</c> Entity list (<see cref="TList&lt;Video&gt;"/>).</returns>
		public override TList<Video> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			totalCount = -1;

			VALLAVIO.Data.TransactionManager transactionManager = null;
			VALLAVIO.Entities.TList<VALLAVIO.Entities.Video> entityList = null;
			NetTiersProvider dataRepository  = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				entityList = dataRepository.VideoProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
            
                
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// Rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}

			return entityList;
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the <c>_Video</c> table.
		/// </summary>
		/// <param name="parameters">FilterParameterCollection of SqlFilterParameter instances to pass to the command (may be null)</param>
		///<returns>A <c>Video</c> Entity list (<see cref="TList&lt;Video&gt;"/>).</returns>
		public virtual TList<Video> Find(VALLAVIO.Data.IFilterParameterCollection parameters)
		{
			return Find(parameters, (string)null);
		}
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the <c>_Video</c> table.
		/// </summary>
		/// <param name="parameters">FilterParameterCollection of SqlFilterParameter instances to pass to the command (may be null)</param>
		///<param name="sortColumns">Specifies the sort expressions that allow to sort data ascending or descending.</param>
		/// <returns>A <c>Video</c> Entity list (<see cref="TList&lt;Video&gt;"/>).</returns>
		public virtual TList<Video> Find(VALLAVIO.Data.IFilterParameterCollection parameters, VALLAVIO.Data.ISortColumnCollection sortColumns)
		{
			// sortColumns must not be null. Its ToString() output is used as the ORDER BY text,
			// and a null reference throws here before authorization or any transaction.
			return Find(parameters, sortColumns.ToString());
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the <c>_Video</c> table.
		/// </summary>
		/// <param name="parameters">FilterParameterCollection of SqlFilterParameter instances to pass to the command (may be null)</param>
		/// <param name="orderBy">Specifies the sort criteria for the select operation.</param>
		///<returns>A <c>Video</c> Entity list (<see cref="TList&lt;Video&gt;"/>).</returns>
		public virtual TList<Video> Find(VALLAVIO.Data.IFilterParameterCollection parameters, string orderBy)
		{
			// Unlike the other convenience overloads, this one starts count at 0. The value is
			// overwritten by the callee either way.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		///<summary>
		/// 	Returns rows meeting the whereClause condition from the <c>_Video</c> table.
		///</summary>
		/// <param name="parameters">FilterParameterCollection of SqlFilterParameter instances to pass to the command (may be null)</param>
		///<param name="sortColumns">Specifies the sort expressions that allow to sort data ascending or descending.</param>
		/// <param name="start">Server Records number to start</param>
		/// <param name="pageLength">Records number to get</param> 
		/// <param name="count">(Total count)</param>
		///<returns>A <see cref="Video"/> Entity list (<see cref="TList&lt;Video&gt;"/>).</returns>
		public virtual TList<Video> Find(VALLAVIO.Data.IFilterParameterCollection parameters, VALLAVIO.Data.ISortColumnCollection sortColumns, int start, int pageLength, out int count)
		{
			// sortColumns must not be null here either, because ToString() is called on it before
			// delegating.
			return Find(parameters, sortColumns.ToString(), start, pageLength, out count);
		}

		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the <c>_Video</c> table.
		///</summary>
		/// <param name="parameters">FilterParameterCollection of SqlFilterParameter instances to pass to the command (may be null)</param>
		/// <param name="orderBy">Specifies the sort criteria for the select operation.</param>
		/// <param name="start">Specifies the start item.</param>
		/// <param name="pageLength">Specifies the number of items to return. Use this method to page the TList.</param>
		/// <param name="count">(Total count)</param>
		///<returns>A <see cref="Video"/> Entity list (<see cref="TList&lt;Video&gt;"/>).</returns>
		public virtual TList<Video> Find(VALLAVIO.Data.IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			// count is set to -1 before the try block so it is assigned even when the provider
			// call fails and the error is swallowed.
			count = -1;

			VALLAVIO.Data.TransactionManager transactionManager = null;
			VALLAVIO.Entities.TList<VALLAVIO.Entities.Video> entityList = null;
            			
			NetTiersProvider dataRepository  = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				// parameters may be null, as the parameter documentation states. The provider then
				// applies no filter beyond orderBy and the paging.
				entityList = dataRepository.VideoProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
            
                
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// Rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}

			return entityList;
		}
		
		#endregion Find

		#region Insert

		/// <summary>
		/// 	Insert a row into the DataSource.
		/// </summary>		
		/// <param name="entity">The <c>Video</c> table / class entity.</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(Video entity)
		{
		
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before the try block. An invalid entity therefore throws
			// EntityNotValidException directly, without opening a transaction or passing through
			// the exception policy.
			if (!entity.IsValid)
			{
				throw new VALLAVIO.Entities.EntityNotValidException(entity, "Insert", entity.Error);
			}

			bool retVal = false;
			bool hasTransaction = false;
			VALLAVIO.Data.TransactionManager transactionManager  = null;

			try
			{
				// HasTransaction is read before ValidateOrCreateTransaction, so it records whether
				// the caller already owned an open transaction. If the two lines were swapped,
				// this call could not tell its own transaction from the caller's.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				
				retVal = dataRepository.VideoProvider.Insert(transactionManager, entity);

				// The commit happens only when this method started the transaction. When the
				// caller's transaction is in use, the caller decides whether to commit, so several
				// service calls can run as one unit.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}
			// The return value is false both when the provider reports failure and when an
			// exception was swallowed by the policy.
			return retVal;
		}
		
		/// <summary>
		/// 	Creates a new row in the DataSource.
		/// </summary>		
		/// <param name="entityCollection">The <c>Video</c> table collection</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<Video> Insert(TList<Video> entityCollection)
		{
		
			SecurityContext.IsAuthorized("Insert");
			// The whole collection is checked as one unit. A single invalid item rejects the
			// batch, and GetErrorsFromList gathers every item's error into the exception.
			if (!entityCollection.IsValid)
			{
				throw new VALLAVIO.Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<VALLAVIO.Entities.Video>(entityCollection));
			}

			bool hasTransaction = false;
			VALLAVIO.Data.TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// The whole batch runs under one transaction. If an item fails part way through,
				// the rollback in the catch block undoes the rows already written, unless a caller
				// owns the transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;

				dataRepository.VideoProvider.Insert(transactionManager, entityCollection);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}
			
			// The same list instance that was passed in is returned, so any values the provider
			// wrote onto the entities are visible to the caller.
			return entityCollection;
		}
		
		#endregion
		
		#region Update	
		
		/// <summary>
		/// 	Updates an existing row in the DataSource.
		/// </summary>
		/// <param name="entity">
		/// The <c>Video</c> table / class entity.
		/// 	The primary key will be retrieved from the entity chain and used to update the DataSource.
		/// </param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(Video entity)
		{
		
				SecurityContext.IsAuthorized("Update");
			// Update rejects invalid entities before any database work, the same way Insert does.
			if (!entity.IsValid)
			{
				throw new VALLAVIO.Entities.EntityNotValidException(entity, "Update", entity.Error);
			}

			bool retVal = false;
			bool hasTransaction = false;
			VALLAVIO.Data.TransactionManager transactionManager = null;

			try
			{
				// As in Insert, the caller's transaction is detected first so that only a
				// transaction created here gets committed.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;

				retVal = dataRepository.VideoProvider.Update(transactionManager, entity);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}
			return retVal;
		}
		
		/// <summary>
		/// 	Updates an existing row in the DataSource.
		/// </summary>
		/// <param name="entityCollection">The <c>Video</c> table collection</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<Video> Update(TList<Video> entityCollection)
		{
		
				SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
			{
				throw new VALLAVIO.Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<VALLAVIO.Entities.Video>(entityCollection));
			}

			bool hasTransaction = false;
			VALLAVIO.Data.TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				dataRepository.VideoProvider.Update(transactionManager, entityCollection);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}
			
			return entityCollection;
		}
		
		#endregion
		
		#region Save
		
		/// <summary>
		/// 	Saves an existing row in the DataSource.
		/// </summary>
		/// <param name="entity">The <c>Video</c> table / class entity.</param>
		/// <returns>The saved <c>Video</c> entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override VALLAVIO.Entities.Video Save(VALLAVIO.Entities.Video entity)
		{
				SecurityContext.IsAuthorized("Save");
			// Save checks validity before touching the data source. The provider decides whether
			// Save becomes an insert, an update or a delete, based on the entity's state.
			if (!entity.IsValid)
			{
				throw new VALLAVIO.Entities.EntityNotValidException(entity, "Save", entity.Error);
			}

			bool hasTransaction = false;
			VALLAVIO.Data.TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository  = ConnectionScope.Current.DataProvider;
				dataRepository.VideoProvider.Save(transactionManager, entity);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}

			// The same entity instance is returned after the provider has saved it.
			return entity;
		}
		
		///<summary>
		///  Saves a list of <c>VALLAVIO.Entities.Video</c> rows in the DataSource.
		/// </summary>
		/// <param name="entityCollection">The <c>Video</c> table collection</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<Video> Save(TList<Video> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{
				throw new VALLAVIO.Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<VALLAVIO.Entities.Video>(entityCollection));
			}

			bool hasTransaction = false;
			VALLAVIO.Data.TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager= ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				// The batch is committed only after every item has been saved, and only when no
				// outer transaction was present.
				dataRepository.VideoProvider.Save(transactionManager, entityCollection);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException( exce, layerExceptionPolicy))
					throw;
				#endregion
			}

			return entityCollection;
		}
		
		#endregion

		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="entity">The <c>Video</c> table / class entity.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
        ///  Delete based on the primary key(s) in the <see cref="Video"/> object.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(Video entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Delete also requires a valid entity, so an entity that fails validation cannot be
			// deleted through this overload even though only its key is used.
			if (!entity.IsValid)
			{
				throw new VALLAVIO.Entities.EntityNotValidException(entity, "Delete", entity.Error);
			}

			bool retVal = false;
			bool hasTransaction = false;
			VALLAVIO.Data.TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;

				retVal = dataRepository.VideoProvider.Delete(transactionManager, entity);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}
			return retVal;
		}
		
		/// <summary>
		/// 	Deletes a list of <see cref="VALLAVIO.Entities.Video"/> instances from the DataSource.
		/// </summary>
		/// <param name="entityCollection">The <c>Video</c> list to delete.</param>
		/// <returns></returns>
		/// <remarks>
        ///  Delete based on the primary key(s) in the <see cref="Video"/> object.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<Video> Delete(TList<Video> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// A single invalid item blocks deleting the whole list.
			if (!entityCollection.IsValid)
			{
				throw new VALLAVIO.Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<VALLAVIO.Entities.Video>(entityCollection));
			}

			bool hasTransaction = false;
			VALLAVIO.Data.TransactionManager transactionManager = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;

				dataRepository.VideoProvider.Delete(transactionManager, entityCollection);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}
			
			return entityCollection;	
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(VALLAVIO.Entities.VideoKey key)
		{
			// key must not be null, because its Id is read without a check.
			return Delete(key.Id);
		}

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		/// <param name="_id">The identity of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 _id)
		{
			// No validation happens here, since there is no entity to check. Only authorization
			// precedes the delete.
			SecurityContext.IsAuthorized("Delete");
			
			bool retVal = false;
			bool hasTransaction = false;
			VALLAVIO.Data.TransactionManager transactionManager = null;

			try
			{
				// HasTransaction is read before the transaction is obtained so that the commit
				// below happens only for a transaction opened by this call.
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				NetTiersProvider dataRepository  = ConnectionScope.Current.DataProvider;

				retVal = dataRepository.VideoProvider.Delete(transactionManager, _id);
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}

			return retVal;
		}
		
		#endregion Delete Methods

		#region DeepLoad Methods
		
		///<summary>
		/// Deep Load the entity specified by the PK value with all type of child property
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Video instance.</returns>		
		[DataObjectMethod(DataObjectMethodType.Select)] 
		public virtual Video DeepLoadById(System.Int32 _id, bool deep, VALLAVIO.Data.DeepLoadType deepLoadType, params System.Type[] childTypes) 
		{ 
			SecurityContext.IsAuthorized("DeepLoadById");
			bool hasTran = ConnectionScope.Current.HasTransaction;
			// The authorization check for GetById runs again inside this call, in addition to the
			// DeepLoadById check above. The DeepLoad check follows as well.
			Video entity = GetById(_id);
			// Deep loading is skipped when no row has the id, so the method returns null instead
			// of throwing.
			if (entity != null ) DeepLoad(entity, deep, deepLoadType, childTypes); 
						
			return entity;
		}	
				
		/// <summary>
		/// Deep Load the entity with specifed child property .
		/// </summary>

		[DataObjectMethod(DataObjectMethodType.Select, false)] 
		public virtual void DeepLoad(VALLAVIO.Entities.Video entity)
		{
			// The default is a shallow deep load, with deep set to false, IncludeChildren, and no
			// child types listed.
			DeepLoad(entity, false, VALLAVIO.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Load the entity specified by the specified deepLoad flag
		/// </summary>
		/// <param name="deep">Specifies whether to check subclass fields</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)] 
		public virtual void DeepLoad(VALLAVIO.Entities.Video entity, bool deep)
		{
			DeepLoad(entity, deep, VALLAVIO.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Load the entity by specifying the child type to deep load
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)] 
		public virtual void DeepLoad(VALLAVIO.Entities.Video entity, bool deep, VALLAVIO.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Children are filled onto the passed entity in place. Nothing is returned, and
			// nothing is committed.
			SecurityContext.IsAuthorized("DeepLoad");

			VALLAVIO.Data.TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				 
				// No commit follows, because this call only reads. A transaction created here
				// stays open in the connection scope.
				dataRepository.VideoProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
				
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}
		}

		#region DeepLoad Property Collection

		/// <summary>
		/// Deep Load the entity by specifying the child type to deep load
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)] 
		public virtual void DeepLoad(VALLAVIO.Entities.TList<Video> entityCollection)
		{
			// The collection defaults match the single-entity overload: deep is false,
			// IncludeChildren is used, and no child types are listed.
			DeepLoad(entityCollection, false, VALLAVIO.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Load the collection specified by the specified deepLoad flag
		/// </summary>
		/// <param name="deep">Specifies whether to check subclass fields</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)] 
		public virtual void DeepLoad(VALLAVIO.Entities.TList<Video> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, VALLAVIO.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Load the collection by specifying the child type to deep load
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)] 
		public override void DeepLoad(VALLAVIO.Entities.TList<Video> entityCollection, bool deep, VALLAVIO.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			VALLAVIO.Data.TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				dataRepository = ConnectionScope.Current.DataProvider;
				
				// Every entity in the list is loaded in place under the same transaction.
				dataRepository.VideoProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);					
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}
		}

		#endregion


		#endregion

		#region DeepSave Methods

		///<summary>
		/// Deep Save the entity and its children of the entire object graph.
		/// </summary>
		/// <param name="entity">VALLAVIO.Entities.Video instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)] 
		public override bool DeepSave(VALLAVIO.Entities.Video entity)
		{
			// The default saves the entity together with all child collections, with
			// IncludeChildren and no child types listed.
			return DeepSave(entity, VALLAVIO.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the enity and its children along with specifying the child type
		/// </summary>
		/// <param name="deepSaveType">enum value that specifies the child type or entire object graph.</param>
		/// <param name="childTypes">Property name of child.</param>
		[DataObjectMethod(DataObjectMethodType.Update)] 
		public override bool DeepSave(VALLAVIO.Entities.Video entity, VALLAVIO.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Only the root entity is validated here. The exception carries no error text, unlike
			// Save and Update.
			if (!entity.IsValid)
			{
				throw new VALLAVIO.Entities.EntityNotValidException(entity, "DeepSave");
			}

			bool retVal = false;
			bool hasTransaction = false;
			VALLAVIO.Data.TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				// The entity and its children are written under one transaction, so a failure in
				// any child rolls back the whole graph when this call owns the transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataRepository = ConnectionScope.Current.DataProvider;
				retVal = dataRepository.VideoProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);	
				// The commit happens only after the whole graph has been saved, and only when no
				// transaction existed before the call.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();	
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}
			return retVal;
		}
		
		#region DeepSave Property Collection

		///<summary>
		/// Deep Save the collection and its children of the entire object graph.
		/// </summary>
		/// <param name="entityCollection">Video collection</param>
		/// <returns>Success Flag</returns>
		[DataObjectMethod(DataObjectMethodType.Update)] 
		public virtual bool DeepSave(VALLAVIO.Entities.TList<Video> entityCollection)
		{
			return DeepSave(entityCollection, VALLAVIO.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the collection and its children along with specifying the child type
		/// </summary>
		/// <param name="deepSaveType">enum value that specifies the child type or entire object graph.</param>
		/// <param name="childTypes">Property name of child.</param>
		[DataObjectMethod(DataObjectMethodType.Update)] 
		public override bool DeepSave(VALLAVIO.Entities.TList<Video> entityCollection, VALLAVIO.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// The collection is validated as a unit. Any invalid item rejects the whole graph
			// save.
			if (!entityCollection.IsValid)
			{
				throw new VALLAVIO.Entities.EntityNotValidException(entityCollection, "DeepSave");
			}

			bool retVal = false;
			bool hasTransaction = false;
			VALLAVIO.Data.TransactionManager transactionManager = null;
			NetTiersProvider dataRepository = null;

			try
			{
				hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				dataRepository = ConnectionScope.Current.DataProvider;
                
				// retVal is the provider's success flag for the whole collection graph. It stays
				// false if the exception policy swallows a failure.
				retVal = dataRepository.VideoProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);    
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();	
			}
			catch (System.Exception exce)
			{
				#region Exception Handling

				// rollback transaction
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();

				// wrap it and rethrow
				if (DomainUtil.HandleException(exce, layerExceptionPolicy)) 
					throw;
				#endregion
			}

			return retVal;
		}
		
		#endregion

		#endregion DeepSave Methods
	
		#region Fields

        /// <summary>
        /// One SecurityContext is shared by every VideoService instance and thread, because the
        /// field is static, so any authorization rules set on it apply to all callers.
        /// </summary>
        private static SecurityContext<VALLAVIO.Entities.Video> securityContext = new SecurityContext<VALLAVIO.Entities.Video>();
		/// <summary>
		/// This is the exception policy name that every catch block passes to
		/// DomainUtil.HandleException. It must match a policy configured for the Enterprise Library
		/// exception handling block, or handling will fail inside the catch.
		/// </summary>
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";
		/// <summary>
		/// Every call that passes this flag hands false to
		/// ConnectionScope.ValidateOrCreateTransaction. Delete(int) and both DeepSave overloads
		/// call the parameterless overload instead and do not use it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This is the row cap for every overload that takes no start or pageLength. For example,
		/// GetAll() returns rows 0 to 9999 at most, even when totalCount reports more.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
        #endregion Fields
		}
	#endregion
	
} // end namespace
