using System.Collections.Generic;

namespace Intuit.Jalrato.Foundations.Portability.Collections
{
	/// <summary>
	/// A hash map whose Add and Remove report the value they displaced, and whose
	/// lookup answers null for a missing key.
	/// </summary>
	public class SpcfHashMap<K, V> where V : class
	{
		private readonly Dictionary<K, V> mItems = new Dictionary<K, V>();

		/// <summary>
		/// True when the key is in the map.
		/// </summary>
		public bool ContainsKey(K key)
		{
			return mItems.ContainsKey(key);
		}

		/// <summary>
		/// Maps the key to the value.
		/// </summary>
		/// <returns>The value that was replaced, or null when the key was new</returns>
		public V Add(K key, V value)
		{
			V previous = GetItem(key);

			mItems[key] = value;
			return previous;
		} // method Add

		/// <summary>
		/// Removes the key.
		/// </summary>
		/// <returns>The value removed, or null when the key was absent</returns>
		public V Remove(K key)
		{
			V removed;

			mItems.Remove(key, out removed);
			return removed;
		} // method Remove

		/// <summary>
		/// The value of the key, or null when the key is absent.
		/// </summary>
		public V GetItem(K key)
		{
			V value;

			mItems.TryGetValue(key, out value);
			return value;
		} // method GetItem

		/// <summary>
		/// The keys of the map.
		/// </summary>
		public SpcfCollection<K> KeyList
		{
			get { return new SpcfCollection<K>(new List<K>(mItems.Keys)); }
		}
	} // class SpcfHashMap
}
