using System.Collections.Generic;
using VALLAVIO.Entities;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Supports a data-bound control in using VALLAVIO.Entities.MauWeb objects and methods from VALLAVIO.Services.MauWebService object.
	/// </summary>
	public class MauWebDataSourceView : ProviderDataSourceView<VALLAVIO.Entities.MauWeb, VALLAVIO.Entities.MauWebKey>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of MauWebDataSourceView class.
		/// </summary>
		public MauWebDataSourceView(MauWebDataSource owner, string viewName) : base(owner, viewName) {}
		#endregion
		
		#region Properties
		internal MauWebDataSource MauWebOwner
		{
			get { return Owner as MauWebDataSource; }
		}
		
		internal MauWebSelectMethod SelectMethod
		{
			get { return MauWebOwner.SelectMethod; }
		}
		
		internal VALLAVIO.Services.MauWebService MauWebProvider
		{
			get { return Provider as VALLAVIO.Services.MauWebService; }
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Returns a collection of entities.
		/// </summary>
		protected override IList<VALLAVIO.Entities.MauWeb> GetSelectData(out int count)
		{
			System.Collections.IDictionary inputParameters = GetParameterValues();
			if (SelectMethod == MauWebSelectMethod.GetByIdLoaiMauWeb)
			{
				int _IdLoaiMauWeb = inputParameters["IdLoaiMauWeb"]!=null ? (int) EntityUtil.ChangeType(inputParameters["IdLoaiMauWeb"], typeof(int)) : 0;
				return MauWebProvider.GetByIdLoaiMauWeb(_IdLoaiMauWeb, StartIndex, PageSize, out count);
			}
			return GetSelectData(SelectMethod.ToString(), inputParameters, out count);
		}
		#endregion
	} // end class
} // end namespace
