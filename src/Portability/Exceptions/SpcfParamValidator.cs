using System;

namespace Intuit.Jalrato.Foundations.Portability.Exceptions
{
	/// <summary>
	/// Checks method parameters and throws the matching argument exception.
	/// </summary>
	public static class SpcfParamValidator
	{
		/// <summary>
		/// Throws ArgumentNullException for null and ArgumentException for an empty or blank string.
		/// </summary>
		public static void CheckIsNotNullOrBlankString(string value, string paramName)
		{
			if (value == null)
			{
				throw new ArgumentNullException(paramName);
			}
			if (value.Trim().Length == 0)
			{
				throw new ArgumentException("The value must not be empty or blank.", paramName);
			}
		} // method CheckIsNotNullOrBlankString
	} // class SpcfParamValidator
}
