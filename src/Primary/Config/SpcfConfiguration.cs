using Intuit.Jalrato.Foundations.Portability;
using Intuit.Jalrato.Foundations.Portability.Collections;

namespace Intuit.Jalrato.Foundations.Primary.Config
{
	/// <summary>
	/// A configuration held in memory.
	/// </summary>
	public class SpcfConfiguration : ISpcfConfiguration
	{
		private readonly SpcfHashMap<string, string> mValues = SpcfFactory.Instance.CreateHashMap<string, string>();

		public ISpcfIterator<string> Keys
		{
			// KeyList is a snapshot, so the configuration may change while its keys are walked.
			get { return new SpcfListIterator<string>(mValues.KeyList); }
		}

		public string GetString(string key)
		{
			return mValues.GetItem(key);
		} // method GetString

		public bool ContainsKey(string key)
		{
			return mValues.ContainsKey(key);
		} // method ContainsKey

		public void SetString(string key, string value)
		{
			mValues.Add(key, value);
		} // method SetString
	} // class SpcfConfiguration
}
