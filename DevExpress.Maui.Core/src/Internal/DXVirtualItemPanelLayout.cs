using System;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Lays items out one after another along the scroll axis and makes views only for the
	/// items inside the viewport. Sizes of items not measured yet are estimated from the average
	/// of those measured. Views of items that leave the viewport are hidden and reused for items
	/// of the same type. All sizes are multiplied by the zoom factor.
	/// </summary>
	public class DXVirtualItemPanelLayout {
		readonly Action<LayoutElement> onViewCreated;
		readonly Dictionary<int, double> itemSizes = new Dictionary<int, double>();
		readonly Dictionary<int, Stack<View>> pool = new Dictionary<int, Stack<View>>();
		double zoomFactor = 1;
		double viewportWidth, viewportHeight, crossSize;
		public DXVirtualItemPanelLayout(Action<LayoutElement> onViewCreated) {
			this.onViewCreated = onViewCreated;
		}
		public bool IsVertical { get; set; } = true;
		public int ItemsCount { get; set; }
		public Func<int, ValueTuple<object, int>> ItemGetter { get; set; }
		public Func<ValueTuple<object, int>, View> ViewFactory { get; set; }
		public Action<View, object> ViewBinding { get; set; }
		public VisibleElementCollection VisibleElements { get; } = new VisibleElementCollection(32);
		public Point Offset { get; set; }
		double MainOffset => IsVertical ? Offset.Y : Offset.X;
		double MainViewport => IsVertical ? viewportHeight : viewportWidth;
		double EstimatedSize {
			get {
				if(itemSizes.Count == 0)
					return 44 * zoomFactor;
				double sum = 0;
				foreach(var s in itemSizes.Values)
					sum += s;
				return sum / itemSizes.Count;
			}
		}
		double GetItemSize(int index) => itemSizes.TryGetValue(index, out var s) ? s : EstimatedSize;
		double GetItemStart(int index) {
			double start = 0;
			for(int i = 0; i < index && i < ItemsCount; i++)
				start += GetItemSize(i);
			return start;
		}
		double Extent {
			get {
				double extent = 0;
				for(int i = 0; i < ItemsCount; i++)
					extent += GetItemSize(i);
				return extent;
			}
		}
		/// <summary>
		/// Realizes the items in the viewport and gives the size of all items together (the
		/// extent), the viewport's size across the scroll axis.
		/// </summary>
		public Size Measure(double width, double height) {
			viewportWidth = width;
			viewportHeight = height;
			crossSize = (IsVertical ? width : height) * zoomFactor;
			var keep = new List<LayoutElement>();
			double position = 0;
			double from = MainOffset, to = MainOffset + MainViewport;
			for(int i = 0; i < ItemsCount; i++) {
				double size = GetItemSize(i);
				if(position + size >= from && position <= to) {
					var element = Realize(i);
					var desired = element.Measure(IsVertical ? new Size(crossSize, double.PositiveInfinity) : new Size(double.PositiveInfinity, crossSize));
					itemSizes[i] = IsVertical ? desired.Height : desired.Width;
					keep.Add(element);
					size = itemSizes[i];
				} else if(position > to)
					break;
				position += size;
			}
			foreach(var element in VisibleElements.Items)
				if(!keep.Contains(element))
					Recycle(element);
			VisibleElements.Clear();
			foreach(var element in keep)
				VisibleElements.AddToEnd(element);
			return IsVertical ? new Size(crossSize, Extent) : new Size(Extent, crossSize);
		}
		/// <summary>
		/// Places each realized item at its position along the axis.
		/// </summary>
		public void ArrangeChildren(Size size) {
			foreach(var element in VisibleElements.Items) {
				double start = GetItemStart(element.Index);
				double itemSize = GetItemSize(element.Index);
				var bounds = IsVertical ? new Rect(0, start, crossSize, itemSize) : new Rect(start, 0, itemSize, crossSize);
				element.Arrange(bounds, bounds, bounds.Size);
			}
		}
		/// <summary>
		/// The offset that shows the item at the position asked for.
		/// </summary>
		public void ScrollTo(int index, out Point offset, DXScrollToPosition position) {
			index = Math.Clamp(index, 0, Math.Max(0, ItemsCount - 1));
			double start = GetItemStart(index), size = GetItemSize(index), current = MainOffset, viewport = MainViewport;
			double main = position switch {
				DXScrollToPosition.Start => start,
				DXScrollToPosition.Middle => start - (viewport - size) / 2,
				DXScrollToPosition.End => start + size - viewport,
				_ => start < current ? start : start + size > current + viewport ? start + size - viewport : current,
			};
			main = Math.Max(0, Math.Min(main, Math.Max(0, Extent - viewport)));
			offset = IsVertical ? new Point(Offset.X, main) : new Point(main, Offset.Y);
		}
		/// <summary>
		/// Scales every size, keeping the focus point (in viewport coordinates) where it is.
		/// </summary>
		public void Zoom(double scale, Point focus, out Point offset) {
			zoomFactor *= scale;
			var keys = new List<int>(itemSizes.Keys);
			foreach(var key in keys)
				itemSizes[key] *= scale;
			offset = new Point((Offset.X + focus.X) * scale - focus.X, (Offset.Y + focus.Y) * scale - focus.Y);
		}
		/// <summary>
		/// Forgets the measured sizes and the realized items; with removeViews the views are
		/// dropped too, otherwise they stay for reuse.
		/// </summary>
		public void Clear(bool removeViews) {
			foreach(var element in VisibleElements.Items)
				if(removeViews)
					element.View = null;
				else
					Recycle(element);
			VisibleElements.Clear();
			itemSizes.Clear();
			if(removeViews)
				pool.Clear();
		}
		LayoutElement Realize(int index) {
			foreach(var element in VisibleElements.Items)
				if(element.Index == index)
					return element;
			var item = ItemGetter(index);
			View view = null;
			if(pool.TryGetValue(item.Item2, out var views) && views.Count > 0)
				view = views.Pop();
			var created = view == null;
			view ??= ViewFactory(item);
			var result = new LayoutElement(view, index, item.Item2);
			if(created)
				onViewCreated?.Invoke(result);
			ViewBinding?.Invoke(view, item.Item1);
			view.IsVisible = true;
			return result;
		}
		void Recycle(LayoutElement element) {
			if(element.View == null)
				return;
			element.View.IsVisible = false;
			if(!pool.TryGetValue(element.Type, out var views))
				pool[element.Type] = views = new Stack<View>();
			views.Push(element.View);
		}
	}
}
