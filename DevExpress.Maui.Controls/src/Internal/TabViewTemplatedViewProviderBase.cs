/*
 * Creates elements from a DataTemplate, resolving template selectors, and turns each into a
 * platform view for a tab. Each element is bound to its data and adopted by the tab item while its
 * layout is off. The owner later calls EnableView to turn layout on. The element behind each
 * platform view is kept in a dictionary so that EnableView can find it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Controls.Internal {
	internal abstract class TabViewTemplatedViewProviderBase<TPlatformView> : IDisposable {
		/// <summary>
		/// The parent and template are held weakly, so the provider does not keep them alive, and
		/// the Parent and Template getters return null after collection.
		/// </summary>
		readonly WeakReference parentRef;
		readonly WeakReference templateRef;
		readonly bool isContent;
		protected TabViewTemplatedViewProviderBase(Element parent, DataTemplate template, bool isContent) {
			this.isContent = isContent;
			templateRef = new WeakReference(template);
			parentRef = new WeakReference(parent);
		}
		readonly Dictionary<TPlatformView, VisualElement> templateToNativeCache = new Dictionary<TPlatformView, VisualElement>();
		protected bool IsContent => isContent;
		Element Parent => parentRef?.Target as Element;
		DataTemplate Template => templateRef?.Target as DataTemplate;
		protected abstract TPlatformView CreatePlatformView(VisualElement element);

		public TPlatformView RequestView(TabItem tabItem, object bindingContext) {
			// The template is resolved through as many nested selectors as needed until a plain
			// DataTemplate remains. Each selector is given the binding context and Parent.
			var item = (VisualElement)GetDataTemplate(Template, bindingContext).CreateContent();
			// Layout stays off while the element is bound and adopted, and is turned back on only
			// by EnableView.
			ToggleLayout(item, false);
			item.BindingContext = bindingContext;
			tabItem.AdoptChild(item);
			var nlv = CreatePlatformView(item);
			templateToNativeCache[nlv] = item;
			return nlv;
		}
		public void EnableViews(IList<TPlatformView> views) {
			foreach (var view in views) {
				EnableView(view);
			}
		}
		public void EnableView(TPlatformView view) {
			// Views this provider did not create are ignored.
			if (templateToNativeCache.TryGetValue(view, out VisualElement item))
				ToggleLayout(item, true);
		}
		DataTemplate GetDataTemplate(DataTemplate selector, object item) {
			if (!(selector is DataTemplateSelector selectorNative))
				return selector;
			return GetDataTemplate(selectorNative.SelectTemplate(item, Parent), item);
		}
		/// <summary>
		/// The flags are set on the element and then, recursively, on every descendant that is a
		/// VisualElement.
		/// </summary>
		void ToggleLayout(VisualElement element, bool value) {
			element.IsPlatformStateConsistent = value;
			element.IsPlatformEnabled = value;
			if (element is IVisualTreeElement treeElement)
				foreach (var child in treeElement.GetVisualChildren())
					if (child is VisualElement childElement)
						ToggleLayout(childElement, value);
		}
		public void Dispose() {
			// Dispose only forgets the element map; the created elements remain children of their
			// tab items.
			templateToNativeCache.Clear();
		}
	}
}
