using System.Collections.Generic;

namespace Intuit.Jalrato.Foundations.Portability.Collections
{
	/// <summary>
	/// Iterates over a copy of the given items, so the source may change while it is walked.
	/// </summary>
	public class SpcfListIterator<T> : ISpcfIterator<T>
	{
		private readonly List<T> mItems;
		private int mIndex;

		public SpcfListIterator(IEnumerable<T> items)
		{
			mItems = new List<T>(items);
		}

		public bool HasNext()
		{
			return mIndex < mItems.Count;
		}

		public T Next()
		{
			return mItems[mIndex++];
		}
	} // class SpcfListIterator
}
