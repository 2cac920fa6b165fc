/*
 * Helpers that tie MAUI elements to their handler context. They provide an attached Tag property,
 * find the nearest IMauiContext, get the font manager from that context's services, and map a
 * native UIView back to its owning element's Tag.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
namespace DevExpress.Maui.Core.Internal {
	public class ViewHelper {
		static readonly BPRegistrar<ViewHelper> bp = new BPRegistrar<ViewHelper>();
		public static readonly BindableProperty TagProperty = bp.CreateAttached<BindableObject, object>("GetTag", null, null, null, null, BindingMode.OneWay);
		public static object GetTag(BindableObject x) { return x.GetValue(TagProperty); }
		public static void SetTag(BindableObject x, object v) { x.SetValue(TagProperty, v); }
		internal static IPlatformViewHandler ToHandler(VisualElement view) {
			return view.ToHandler(GetMauiContext(view));
		}
		internal static IFontManager GetFontManager(Element element) {
			IMauiContext context = GetMauiContext(element);
			if(context == null) return null;
			// GetRequiredService throws if no IFontManager is registered, while a missing context
			// returns null instead.
			return context.Services.GetRequiredService<IFontManager>();
		}
		/// <summary>
		/// Checks the element's own handler first, then each ancestor through RealParent, stopping
		/// below the application. Finally it falls back to the handler context of the current
		/// Application.
		/// </summary>
		internal static IMauiContext GetMauiContext(Element element) {
			IMauiContext context = GetElementContextCore(element);
			if(context != null) return context;
			Element current = element;
			while(current.RealParent != null && current.RealParent is not IApplication) {
				current = current.RealParent;
				IMauiContext parentContext = GetElementContextCore(current);
				if(parentContext != null) return parentContext;
			}
			return (Application.Current as Element)?.Handler.MauiContext;
		}
		static IMauiContext GetElementContextCore(Element element) {
			return element.Handler?.MauiContext;
		}
		internal static object GetTag(UIKit.UIView view) {
			// Follows the platform view through its handler to the virtual view and its owner. Any
			// step that doesn't match yields null.
			var owner = (((view as DXViewBaseHandler.IPView)?.VirtualView as DXViewBaseHandler.VView)?.Owner as DXViewBaseCore);
			if(owner == null) return null;
			return GetTag(owner);
		}
	}
}
