using System.Collections.Generic;

namespace Intuit.Jalrato.Foundations.Portability.Collections
{
	/// <summary>
	/// Iterates over the given list; the caller hands in a list that is not changed while it is walked.
	/// </summary>
	public class SpcfListIterator<T> : ISpcfIterator<T>
	{
		private readonly IList<T> mItems;
		private int mIndex;

		public SpcfListIterator(IList<T> items)
		{
			mItems = items;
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
