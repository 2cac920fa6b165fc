using System.Collections.Generic;
using System.Collections.Specialized;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// How a SlideView gets a view for an item. Views are grouped by type (one type per data
	/// template, 0 for items that are views or use no template); a view handed back with Recycle
	/// may be given to a later item of the same type.
	/// </summary>
	public abstract class SlideViewCacheStrategy {
		readonly Dictionary<DataTemplate, int> templateTypes = new Dictionary<DataTemplate, int>();
		protected IDXSlideView Owner { get; }
		protected SlideViewCacheStrategy(IDXSlideView owner) {
			Owner = owner;
		}
		public static SlideViewCacheStrategy Create(SlideViewCacheMode mode, IDXSlideView owner) {
			return mode == SlideViewCacheMode.All ? new AllSlideViewCacheStrategy(owner) : new RecyclingSlideViewCacheStrategy(owner);
		}
		public int GetViewType(object item) {
			var template = Owner.GetActualTemplate(item);
			if(template == null)
				return 0;
			if(!templateTypes.TryGetValue(template, out int type)) {
				type = templateTypes.Count + 1;
				templateTypes.Add(template, type);
			}
			return type;
		}
		public abstract View GetView(object item);
		public abstract void Recycle(int viewType, View view);
		/// <summary>
		/// Binds the view to its item; a view that is the item itself needs nothing.
		/// </summary>
		public virtual void UpdateView(View view, object item) {
			if(view != null && !ReferenceEquals(view, item) && !(view is SlideViewItemContainer c && ReferenceEquals(c.Content, item)))
				view.BindingContext = item;
		}
		public virtual void Clear() {
			templateTypes.Clear();
		}
		public virtual void OnItemsSourceChanged() {
			Owner.ClearAndInvalidate();
		}
		public virtual void OnItemsCollectionChanged(NotifyCollectionChangedEventArgs e) {
			Owner.ClearAndInvalidate();
		}
	}
	/// <summary>
	/// Keeps one view per type for reuse, so only the views on screen exist.
	/// </summary>
	class RecyclingSlideViewCacheStrategy : SlideViewCacheStrategy {
		readonly Dictionary<int, Stack<View>> pool = new Dictionary<int, Stack<View>>();
		public RecyclingSlideViewCacheStrategy(IDXSlideView owner) : base(owner) { }
		public override View GetView(object item) {
			// Items that are views are always shown themselves.
			if(!Owner.ItemsInUse && pool.TryGetValue(GetViewType(item), out var views) && views.Count > 0)
				return views.Pop();
			return Owner.CreateNewView(item);
		}
		public override void Recycle(int viewType, View view) {
			if(view == null || Owner.ItemsInUse)
				return;
			if(!pool.TryGetValue(viewType, out var views))
				pool[viewType] = views = new Stack<View>();
			if(!views.Contains(view))
				views.Push(view);
		}
		public override void Clear() {
			base.Clear();
			pool.Clear();
		}
	}
	/// <summary>
	/// Keeps the view of every item once made, so going back to a slide shows the same view.
	/// </summary>
	class AllSlideViewCacheStrategy : SlideViewCacheStrategy {
		readonly Dictionary<object, View> views = new Dictionary<object, View>(ReferenceEqualityComparer.Instance);
		public AllSlideViewCacheStrategy(IDXSlideView owner) : base(owner) { }
		public override View GetView(object item) {
			if(!views.TryGetValue(item, out var view))
				views[item] = view = Owner.CreateNewView(item);
			return view;
		}
		public override void Recycle(int viewType, View view) { }
		public override void Clear() {
			base.Clear();
			views.Clear();
		}
		/// <summary>
		/// Views of removed items are dropped; the rest stay cached.
		/// </summary>
		public override void OnItemsCollectionChanged(NotifyCollectionChangedEventArgs e) {
			if(e.Action == NotifyCollectionChangedAction.Reset) {
				Owner.ClearAndInvalidate();
				return;
			}
			if(e.OldItems != null)
				foreach(var item in e.OldItems)
					if(item != null && views.TryGetValue(item, out var view)) {
						views.Remove(item);
						Owner.Children.Remove(view);
					}
			Owner.ClearAndInvalidate();
		}
	}
}
