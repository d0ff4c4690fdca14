namespace Intuit.Jalrato.Foundations.Primary.Config
{
	/// <summary>
	/// A named set of string settings that can be read and changed.
	/// </summary>
	public interface ISpcfConfiguration : ISpcfImmutableConfiguration
	{
		/// <summary>
		/// Sets the key to the value.
		/// </summary>
		void SetString(string key, string value);
	} // interface ISpcfConfiguration
}
