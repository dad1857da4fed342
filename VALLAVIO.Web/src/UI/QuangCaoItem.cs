using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace VALLAVIO.Web.UI
{	
	/// <summary>
	/// This class implements a templated control which is used 
	/// by the QuangCaoRepeater control
	/// </summary>
	[ToolboxItem(false)]
	public class QuangCaoItem : Control, INamingContainer
	{
		/// <summary>
		/// Left null by the parameterless constructor; every property except Entity then throws on
		/// read.
		/// </summary>
		private VALLAVIO.Entities.QuangCao _entity;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="QuangCaoItem"/> class.
		/// </summary>
		public QuangCaoItem () : base(){ }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="QuangCaoItem"/> class.
		/// </summary>
		/// <param name="entity">A <see cref="VALLAVIO.Entities.QuangCao"/> instance.</param>
		public QuangCaoItem (VALLAVIO.Entities.QuangCao entity) : base()
		{
			// The item keeps a reference and holds no copy of the entity's fields; each property
			// reads the entity on every call.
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
		/// Gets IdLoaiQuangCao
		/// </summary>
		[Bindable(true)]
		public int IdLoaiQuangCao 
		{ 
			get { return _entity.IdLoaiQuangCao; }
		}
		
		/// <summary>
		/// Gets TenQuangCao
		/// </summary>
		[Bindable(true)]
		public string TenQuangCao 
		{ 
			get { return _entity.TenQuangCao; }
		}
		
		/// <summary>
		/// Gets DienGiai
		/// </summary>
		[Bindable(true)]
		public string DienGiai 
		{ 
			get { return _entity.DienGiai; }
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
		public VALLAVIO.Entities.QuangCao Entity
		{ 
			// Returns the entity itself, so templates can bind to fields not exposed as properties
			// here.
			get { return _entity; }
		}
		#endregion Public Properties
	}
}
