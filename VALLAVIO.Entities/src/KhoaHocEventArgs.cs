namespace VALLAVIO.Entities
{
	/// <summary>
	/// Provides data for the column events of <see cref="KhoaHoc"/>.
	/// </summary>
	public class KhoaHocEventArgs : ColumnEventArgs<KhoaHocColumn>
	{
		public KhoaHocEventArgs(KhoaHocColumn column, object value = null)
			: base(column, value)
		{
		}
	}

	/// <summary>
	/// Represents the method that will handle the column events of <see cref="KhoaHoc"/>.
	/// </summary>
	public delegate void KhoaHocEventHandler(object sender, KhoaHocEventArgs e);
}
