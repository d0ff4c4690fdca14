using Intuit.Jalrato.Foundations.Portability.Collections;

namespace Intuit.Jalrato.Foundations.Primary.Config
{
	/// <summary>
	/// A named set of string settings that can be read.
	/// </summary>
	public interface ISpcfImmutableConfiguration
	{
		/// <summary>
		/// The keys of the settings.
		/// </summary>
		ISpcfIterator<string> Keys { get; }

		/// <summary>
		/// The value of the key, or null when the key is absent.
		/// </summary>
		string GetString(string key);

		/// <summary>
		/// True when the key is set.
		/// </summary>
		bool ContainsKey(string key);
	} // interface ISpcfImmutableConfiguration
}
