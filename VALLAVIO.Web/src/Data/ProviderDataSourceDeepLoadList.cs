using System;
using System.Collections.Generic;
using VALLAVIO.Data;

namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// The child types that a data source deep loads its entities with, e.g. <c>&lt;data:VideoProperty Name="LoaiVideo" /&gt;</c>.
	/// </summary>
	public class ProviderDataSourceDeepLoadList : List<IChildEntityProperty>
	{
		/// <summary>
		/// Gets or sets whether the children are deep loaded too.
		/// </summary>
		public bool Recursive { get; set; }

		/// <summary>
		/// Gets or sets whether the listed types are loaded or left out.
		/// </summary>
		public DeepLoadType Method { get; set; }

		/// <summary>
		/// Gets the listed types.
		/// </summary>
		public Type[] GetTypes()
		{
			return ConvertAll(delegate(IChildEntityProperty item) { return item.EntityType; }).ToArray();
		}
	}
}
