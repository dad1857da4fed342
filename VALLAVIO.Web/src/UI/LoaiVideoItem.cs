using System.ComponentModel;
using System.Web.UI;
namespace VALLAVIO.Web.UI
{	
	/// <summary>
	/// This class implements a templated control which is used 
	/// by the LoaiVideoRepeater control
	/// </summary>
	[ToolboxItem(false)]
	public class LoaiVideoItem : Control, INamingContainer
	{
		private VALLAVIO.Entities.LoaiVideo _entity;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LoaiVideoItem"/> class.
		/// </summary>
		public LoaiVideoItem () : base(){ }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="LoaiVideoItem"/> class.
		/// </summary>
		/// <param name="entity">A <see cref="VALLAVIO.Entities.LoaiVideo"/> instance.</param>
		public LoaiVideoItem (VALLAVIO.Entities.LoaiVideo entity) : base()
		{
			_entity = entity;
		}
		
		#region Public Properties

		/// <summary>
		/// Gets Id
		/// </summary>
		[Bindable(true)]
		public int Id 
		{ 
			get { return _entity.Id; }
		}
		
		/// <summary>
		/// Gets TenLoaiVideo
		/// </summary>
		[Bindable(true)]
		public string TenLoaiVideo 
		{ 
			get { return _entity.TenLoaiVideo; }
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
		public VALLAVIO.Entities.LoaiVideo Entity
		{ 
			get { return _entity; }
		}
		#endregion Public Properties
	}
}
