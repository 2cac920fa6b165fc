/*
 * Mirrors two observable lists, one of logical and one of visual children, onto a parent element.
 * Items added to either list become logical children of the parent, get its binding context and
 * are reported through the added callback; removed items are taken off the parent and reported
 * last to first. When asked in the constructor, it also routes each child's PropertyChanged to
 * handlers registered per property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Core.Internal {
	public class DXChildrenConnector {
		public delegate void ChildAddedRemoved(Element child, int index, bool isVisibleChild);
		Dictionary<string, Action<Element>> logicalChildHandlers;
		Dictionary<string, Action<VisualElement>> visualChildHandlers;
		readonly ChildAddedRemoved ChildAdded, ChildRemoved;
		readonly bool SubscribeChildren;
		public static bool Test_DisableException { get; set; }
		public Element Parent { get; }
		public DXObservableCollection<Element> LogicalChildren { get; }
		public DXObservableCollection<VisualElement> VisualChildren { get; }
		public DXChildrenConnector(Element parent, ChildAddedRemoved childAdded, ChildAddedRemoved childRemoved, bool subscribeChildren = false) {
			Parent = parent;
			ChildAdded = childAdded;
			ChildRemoved = childRemoved;
			SubscribeChildren = subscribeChildren;
			LogicalChildren = new DXObservableCollection<Element>();
			VisualChildren = new DXObservableCollection<VisualElement>();
			Parent.BindingContextChanged += (s, e) => {
				LogicalChildren.ForEach(x => UpdateChildBindingContext(x, Parent.BindingContext), false);
				VisualChildren.ForEach(x => UpdateChildBindingContext(x, Parent.BindingContext), false);
			};
			LogicalChildren.ItemsRemoved += (s, e) => OnChildrenChanged(e.Items, e.Index, true, false);
			VisualChildren.ItemsRemoved += (s, e) => OnChildrenChanged(e.Items, e.Index, true, true);
			LogicalChildren.ItemsAdded += (s, e) => OnChildrenChanged(e.Items, e.Index, false, false);
			VisualChildren.ItemsAdded += (s, e) => OnChildrenChanged(e.Items, e.Index, false, true);
		}
		/// <summary>
		/// Throws NotSupportedException unless built with subscribeChildren; one handler per
		/// property name, and a second registration of the same name throws from Dictionary.Add.
		/// </summary>
		public void RegisterLogicalChildPropertyChanged(string propertyName, Action<Element> onPropertyChanged) {
			if(!SubscribeChildren)
				throw new NotSupportedException();
			if(logicalChildHandlers == null)
				logicalChildHandlers = new Dictionary<string, Action<Element>>();
			logicalChildHandlers.Add(propertyName, onPropertyChanged);
		}
		public void RegisterVisualChildPropertyChanged(string propertyName, Action<VisualElement> onPropertyChanged) {
			if(!SubscribeChildren)
				throw new NotSupportedException();
			if(visualChildHandlers == null)
				visualChildHandlers = new Dictionary<string, Action<VisualElement>>();
			visualChildHandlers.Add(propertyName, onPropertyChanged);
		}
		void OnChildrenChanged(IReadOnlyList<Element> items, int index, bool isRemoved, bool isVisibleChild) {
			if(isRemoved) {
				// Removed items are handled from last to first, each with its own index: removing
				// three items from index 2 reports 4, 3, then 2.
				for(int i = items.Count - 1; i >= 0; i--) {
					Element child = items[i];
					OnChildRemovedCore(child, isVisibleChild, index + i);
				}
			}
			else {
				for(int i = 0; i < items.Count; i++) {
					Element child = items[i];
					OnChildAddedCore(child, isVisibleChild, index + i);
				}
			}
		}
		void OnChildAddedCore(Element child, bool isVisibleChild, int index) {
			// A visual child that already has a parent throws; a logical child that already has
			// one is not taken over, but is still reported and subscribed.
			if(child.Parent != null) {
				if(isVisibleChild)
					throw new InvalidOperationException("Specified element is already the visual child of another element. Disconnect it first.");
			}
			if(child.Parent == null) {
				int logicalChildIndex = ConvertIndex(isVisibleChild, index);
				Parent.InsertLogicalChild(logicalChildIndex, child);
				UpdateChildBindingContext(child, Parent.BindingContext);
			}
			// Runs after the child is inserted into the parent and before its PropertyChanged is
			// subscribed.
			ChildAdded(child, index, isVisibleChild);
			if(SubscribeChildren) {
				if(isVisibleChild)
					child.PropertyChanged += OnVisualChildPropertyChanged;
				else
					child.PropertyChanged += OnLogicalChildPropertyChanged;
			}
		}
		void OnChildRemovedCore(Element child, bool isVisibleChild, int index) {
			if(SubscribeChildren) {
				if(isVisibleChild)
					child.PropertyChanged -= OnVisualChildPropertyChanged;
				else
					child.PropertyChanged -= OnLogicalChildPropertyChanged;
			}
			// Only a child this parent owns is removed from its logical children; one owned by
			// another element is left there.
			if(child.Parent == Parent) {
				Parent.RemoveLogicalChild(child);
				UpdateChildBindingContext(child, null);
			}
			ChildRemoved(child, index, isVisibleChild);
		}
		void UpdateChildBindingContext(Element child, object bindingContext) {
			if(child.Parent == Parent)
				MauiReflection.BindableObject.SetInheritedBindingContext(child, bindingContext);
		}
		void OnLogicalChildPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if(logicalChildHandlers?.TryGetValue(e.PropertyName, out var handler) ?? false)
				handler((Element)sender);
		}
		void OnVisualChildPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if(visualChildHandlers?.TryGetValue(e.PropertyName, out var handler) ?? false)
				handler((VisualElement)sender);
		}
		/// <summary>
		/// Counts as if this parent's own logical children come first and its visual children after
		/// them. Items in LogicalChildren owned by another element were never inserted, so each one
		/// before the target is subtracted. For LogicalChildren [a, b, c] with only b foreign,
		/// logical c at index 2 gives 2 - 1 = 1, and a visual child at index 1 gives 3 + 1 - 1 = 3.
		/// </summary>
		int ConvertIndex(bool isVisibleChild, int index) {
			int result = 0;
			for(int i = 0, count = isVisibleChild ? LogicalChildren.Count : index; i < count; i++) {
				if(LogicalChildren[i].Parent != Parent)
					result++;
			}
			return isVisibleChild ? LogicalChildren.Count + index - result : index - result;
		}
	}
}
