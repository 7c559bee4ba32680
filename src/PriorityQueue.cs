using System;
using System.Collections.Generic;

namespace BioShakeControlTool
{
	/// <summary>
	/// Queue of device requests: Dequeue gives the item with the smallest priority, the oldest
	/// first among equals. Not thread-safe; callers lock it with Monitor.
	/// </summary>
	class PriorityQueue<T> where T : class, IComparable
	{
		private List<T> _items = new List<T>();

		public int Count
		{
			get { return this._items.Count; }
		}

		/// <summary>
		/// Inserts behind every item that does not sort after it, so equal priorities keep their
		/// order of arrival.
		/// </summary>
		public void Enqueue(T item)
		{
			int index = this._items.Count;
			while (index > 0 && this._items[index - 1].CompareTo(item) > 0)
			{
				index--;
			}
			this._items.Insert(index, item);
		}

		/// <summary>
		/// Returns null when the queue is empty.
		/// </summary>
		public T Dequeue()
		{
			if (this._items.Count == 0)
			{
				return null;
			}
			T item = this._items[0];
			this._items.RemoveAt(0);
			return item;
		}
	}
}
