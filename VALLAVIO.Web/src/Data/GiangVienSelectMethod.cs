namespace VALLAVIO.Web.Data
{
	/// <summary>
	/// Enumerates the select methods of <see cref="GiangVienDataSource"/>.
	/// </summary>
	public enum GiangVienSelectMethod
	{
		/// <summary>Represents the Get method.</summary>
		Get,
		/// <summary>Represents the GetAll method.</summary>
		GetAll,
		/// <summary>Represents the GetPaged method.</summary>
		GetPaged,
		/// <summary>Represents the Find method.</summary>
		Find,
		/// <summary>Represents the GetById method.</summary>
		GetById
	}
}
