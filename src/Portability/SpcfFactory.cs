using Intuit.Jalrato.Foundations.Portability.Collections;

namespace Intuit.Jalrato.Foundations.Portability
{
	/// <summary>
	/// Creates the portable collection types.
	/// </summary>
	public class SpcfFactory
	{
		private static readonly SpcfFactory sInstance = new SpcfFactory();

		private SpcfFactory()
		{
		}

		/// <summary>
		/// The single factory instance.
		/// </summary>
		public static SpcfFactory Instance
		{
			get { return sInstance; }
		}

		/// <summary>
		/// Creates a new, empty hash map.
		/// </summary>
		public SpcfHashMap<K, V> CreateHashMap<K, V>() where V : class
		{
			return new SpcfHashMap<K, V>();
		} // method CreateHashMap
	} // class SpcfFactory
}
