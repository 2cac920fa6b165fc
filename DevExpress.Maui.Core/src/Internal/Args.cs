/*
 * Event-argument types for collection changes, view invalidation and pinch, pan and swipe
 * gestures. The collection and gesture types expose read-only properties with internal Set and
 * Clear methods, so internal code can refill the same instance for each event and reset it between
 * uses. DataCollectionChangedEventArgs and DXViewInvalidateEventArgs are fixed at construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Items and Index describe one change; the explicit interface members expose the same items
	/// untyped, and their count, to code that only knows IDXObservableCollectionChangedEventArgs.
	/// </summary>
	public class DXObservableCollectionChangedEventArgs<T> : EventArgs, IDXObservableCollectionChangedEventArgs {
		public IReadOnlyList<T> Items { get; private set; }
		public int Index { get; private set; }
		IEnumerable IDXObservableCollectionChangedEventArgs.Items => Items;
		int IDXObservableCollectionChangedEventArgs.Count => Items.Count;
		internal DXObservableCollectionChangedEventArgs() {
		}
		internal void Set(IReadOnlyList<T> items, int index) {
			Items = items;
			Index = index;
		}
		/// <summary>
		/// Resets to an empty state with no items and Index -1, a value that lies outside any list
		/// position.
		/// </summary>
		internal void Clear() {
			Items = null;
			Index = -1;
		}
	}
	public class DataCollectionChangedEventArgs : EventArgs {
		public int NewIndex { get; private set; }
		public int OldIndex { get; private set; }
		public DataCollectionChangedType Action { get; private set; }
		public NotifyCollectionChangedEventArgs OriginalEvent { get; private set; }
		public DataCollectionChangedEventArgs(DataCollectionChangedType action, int newIndex, int oldIndex) {
			this.NewIndex = newIndex;
			this.OldIndex = oldIndex;
			this.Action = action;
		}
		public DataCollectionChangedEventArgs(DataCollectionChangedType action, int newIndex, int oldIndex, NotifyCollectionChangedEventArgs originalEvent) {
			this.NewIndex = newIndex;
			this.OldIndex = oldIndex;
			this.Action = action;
			this.OriginalEvent = originalEvent;
		}
		/// <summary>
		/// NewIndex and OldIndex are not set here and stay 0, so readers of this form should rely
		/// on Action and OriginalEvent.
		/// </summary>
		public DataCollectionChangedEventArgs(DataCollectionChangedType action, NotifyCollectionChangedEventArgs originalEvent) {
			this.Action = action;
			this.OriginalEvent = originalEvent;
		}
	}
	public class DXViewInvalidateEventArgs : EventArgs {
		public bool IsThemeChanged { get; }
		public DXViewInvalidateEventArgs(bool isThemeChanged) {
			IsThemeChanged = isThemeChanged;
		}
	}
	public class DXPinchEventArgs : EventArgs {
		public GestureStatus Status { get; private set; }
		public double Scale { get; private set; }
		public Point Focus { get; private set; }
		internal void Set(GestureStatus status, double scale, Point focus) {
			Status = status;
			Scale = scale;
			Focus = focus;
		}
		/// <summary>
		/// Resets to a canceled gesture with a neutral scale of 1 and the focus at the origin.
		/// </summary>
		internal void Clear() {
			Status = Status = GestureStatus.Canceled;
			Scale = 1;
			Focus = Point.Zero;
		}
	}
	public class DXPanEventArgs : EventArgs {
		public Point Position { get; private set; }
		public Point Translation { get; private set; }
		public GestureStatus StatusType { get; private set; }
		public DXPanEventArgs(Point position, Point translation, GestureStatus status) {
			Position = position;
			Translation = translation;
			StatusType = status;
		}
		internal DXPanEventArgs() {
		}
		internal void Set(Point position, Point translation, GestureStatus status) {
			Position = position;
			Translation = translation;
			StatusType = status;
		}
		/// <summary>
		/// The reset state is a started pan at the origin with zero translation.
		/// </summary>
		internal void Clear() {
			Position = new Point();
			Translation = new Point();
			StatusType = GestureStatus.Started;
		}
	}
	public class DXSwipeEventArgs : EventArgs {
		public SwipeDirection Direction { get; private set; }
		public DXSwipeEventArgs(SwipeDirection direction) {
			Direction = direction;
		}
		internal DXSwipeEventArgs() {
		}
		internal void Set(SwipeDirection direction) {
			Direction = direction;
		}
		/// <summary>
		/// default(SwipeDirection) is the enum's zero value.
		/// </summary>
		internal void Clear() {
			Direction = default(SwipeDirection);
		}
	}
}
