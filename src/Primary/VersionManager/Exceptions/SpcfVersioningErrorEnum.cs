using Intuit.Jalrato.Foundations.Portability.Exceptions;
using Intuit.Jalrato.Foundations.Portability;

namespace Intuit.Jalrato.Foundations.Primary.VersionManager.Exceptions
{
    /// <summary>
	/// This class describes the error codes associated with the
	/// version manager exceptions.
	/// None of the error codes are localized.
	/// </summary>
	public class SpcfVersioningErrorEnum : SpcfIdentifierEnum
	{
		/// <summary>
		/// Ids 1 to 4 are the only values this class creates, since the constructor is private; new
		/// codes need a fresh id here.
		/// </summary>
		public static readonly SpcfVersioningErrorEnum InvalidComponentKeyFile = new SpcfVersioningErrorEnum(1);
		public static readonly SpcfVersioningErrorEnum ModifyStaticComponent = new SpcfVersioningErrorEnum(2);
		public static readonly SpcfVersioningErrorEnum MissingComponent = new SpcfVersioningErrorEnum(3);
		public static readonly SpcfVersioningErrorEnum NotConfigured = new SpcfVersioningErrorEnum(4);

		/// <summary>
		/// Private so the static fields above stay the complete set of version manager error codes.
		/// </summary>
		private SpcfVersioningErrorEnum(int id)
			: base(id)
		{
		}
	} // SpcfVersioningErrorEnum
}
