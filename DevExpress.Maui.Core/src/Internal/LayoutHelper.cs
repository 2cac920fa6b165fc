using System.Collections.Generic;
using Microsoft.Maui.Controls;
using UIKit;

namespace DevExpress.Maui.Core.Internal {
	public static class LayoutHelper {
		/// <summary>
		/// The element's ancestors from the nearest up, stopping before stopAt (all of them when
		/// stopAt is null); with includeSelf the element itself comes first.
		/// </summary>
		public static IEnumerable<Element> GetParents(Element element, Element stopAt, bool includeSelf) {
			var current = includeSelf ? element : element?.Parent;
			while(current != null && !ReferenceEquals(current, stopAt)) {
				yield return current;
				current = current.Parent;
			}
		}
		/// <summary>
		/// Every native view under the element's native view, depth first.
		/// </summary>
		public static IEnumerable<UIView> GetPlatformChildrenInTree(VisualElement element) {
			var root = element?.Handler?.PlatformView as UIView;
			if(root == null)
				yield break;
			var stack = new Stack<UIView>();
			stack.Push(root);
			while(stack.Count > 0) {
				var view = stack.Pop();
				foreach(var child in view.Subviews) {
					yield return child;
					stack.Push(child);
				}
			}
		}
	}
}
