using System.Collections.Generic;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// The laid-out elements of a panel in display order, added and removed at either end.
	/// </summary>
	public class VisibleElementCollection {
		readonly List<LayoutElement> items;
		public VisibleElementCollection(int capacity) {
			items = new List<LayoutElement>(capacity);
		}
		public IReadOnlyList<LayoutElement> Items => items;
		public int Count => items.Count;
		public LayoutElement this[int index] => items[index];
		public LayoutElement First => items.Count > 0 ? items[0] : null;
		public LayoutElement Last => items.Count > 0 ? items[items.Count - 1] : null;
		public void AddToEnd(LayoutElement element) => items.Add(element);
		public void AddToStart(LayoutElement element) => items.Insert(0, element);
		/// <summary>
		/// Drops the last element (fromEnd) or the first one.
		/// </summary>
		public void RemoveElement(bool fromEnd) {
			if(items.Count == 0)
				return;
			items.RemoveAt(fromEnd ? items.Count - 1 : 0);
		}
		public void Clear() => items.Clear();
	}
}
