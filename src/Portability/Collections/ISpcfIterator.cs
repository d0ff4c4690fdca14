namespace Intuit.Jalrato.Foundations.Portability.Collections
{
	/// <summary>
	/// Walks a sequence one item at a time.
	/// </summary>
	public interface ISpcfIterator<T>
	{
		/// <summary>
		/// True while an item is left.
		/// </summary>
		bool HasNext();

		/// <summary>
		/// Returns the next item and moves past it.
		/// </summary>
		T Next();
	} // interface ISpcfIterator
}
