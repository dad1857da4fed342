using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace VALLAVIO.Web.UI
{	
	/// <summary>
	/// This class implements a templated control which is used 
	/// by the KhoaHocRepeater control
	/// </summary>
	[ToolboxItem(false)]
	public class KhoaHocItem : Control, INamingContainer
	{
		/// <summary>
		/// Left null by the parameterless constructor; every property except Entity then throws on
		/// read.
		/// </summary>
		private VALLAVIO.Entities.KhoaHoc _entity;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="KhoaHocItem"/> class.
		/// </summary>
		public KhoaHocItem () : base(){ }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="KhoaHocItem"/> class.
		/// </summary>
		/// <param name="entity">A <see cref="VALLAVIO.Entities.KhoaHoc"/> instance.</param>
		public KhoaHocItem (VALLAVIO.Entities.KhoaHoc entity) : base()
		{
			// The item keeps only a reference; its properties read the entity's current values
			// every time.
			_entity = entity;
		}
		
		#region Public Properties

		/// <summary>
		/// Gets Id
		/// </summary>
		[Bindable(true)]
		public int Id 
		{ 
			// Each of these getters requires an entity to be present.
			get { return _entity.Id; }
		}
		
		/// <summary>
		/// Gets IdLoaiKhoaHoc
		/// </summary>
		[Bindable(true)]
		public int IdLoaiKhoaHoc 
		{ 
			get { return _entity.IdLoaiKhoaHoc; }
		}
		
		/// <summary>
		/// Gets TenKhoaHoc
		/// </summary>
		[Bindable(true)]
		public string TenKhoaHoc 
		{ 
			get { return _entity.TenKhoaHoc; }
		}
		
		/// <summary>
		/// Gets AnhDaiDien
		/// </summary>
		[Bindable(true)]
		public string AnhDaiDien 
		{ 
			get { return _entity.AnhDaiDien; }
		}
		
		/// <summary>
		/// Gets TomTat
		/// </summary>
		[Bindable(true)]
		public string TomTat 
		{ 
			get { return _entity.TomTat; }
		}
		
		/// <summary>
		/// Gets GioiThieu
		/// </summary>
		[Bindable(true)]
		public string GioiThieu 
		{ 
			get { return _entity.GioiThieu; }
		}
		
		/// <summary>
		/// Gets MucTieu
		/// </summary>
		[Bindable(true)]
		public string MucTieu 
		{ 
			get { return _entity.MucTieu; }
		}
		
		/// <summary>
		/// Gets KyNang
		/// </summary>
		[Bindable(true)]
		public string KyNang 
		{ 
			get { return _entity.KyNang; }
		}
		
		/// <summary>
		/// Gets QuyTrinh
		/// </summary>
		[Bindable(true)]
		public string QuyTrinh 
		{ 
			get { return _entity.QuyTrinh; }
		}
		
		/// <summary>
		/// Gets HocPhi
		/// </summary>
		[Bindable(true)]
		public string HocPhi 
		{ 
			// The fee is exposed as the string the entity holds, with no numeric formatting
			// applied here.
			get { return _entity.HocPhi; }
		}
		
		/// <summary>
		/// Gets NgayCapNhat
		/// </summary>
		[Bindable(true)]
		public DateTime NgayCapNhat 
		{ 
			// Returns the entity's DateTime as it is, with no time-zone conversion in this
			// control.
			get { return _entity.NgayCapNhat; }
		}
		
		/// <summary>
		/// Gets TrangThai
		/// </summary>
		[Bindable(true)]
		public bool TrangThai 
		{ 
			get { return _entity.TrangThai; }
		}
				
		/// <summary>
		/// Gets the entity instance.
		/// </summary>
		[Bindable(true)]
		public VALLAVIO.Entities.KhoaHoc Entity
		{ 
			// Returns the entity itself, so templates can reach fields that have no wrapper
			// property here.
			get { return _entity; }
		}
		#endregion Public Properties
	}
}
