using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Intuit.Jalrato.Foundations.Portability.Collections
{
	/// <summary>
	/// A collection that callers go through with foreach and count.
	/// </summary>
	public class SpcfCollection<T> : Collection<T>
	{
		public SpcfCollection(IList<T> items)
			: base(items)
		{
		}
	} // class SpcfCollection
}
