namespace Intuit.Jalrato.Foundations.Portability
{
	/// <summary>
	/// Base of the typed enumerations: each value is an instance that carries an int id.
	/// </summary>
	public abstract class SpcfIdentifierEnum
	{
		private readonly int mId;

		protected SpcfIdentifierEnum(int id)
		{
			mId = id;
		}

		/// <summary>
		/// The id of this value.
		/// </summary>
		public int Id
		{
			get { return mId; }
		}
	} // class SpcfIdentifierEnum
}
