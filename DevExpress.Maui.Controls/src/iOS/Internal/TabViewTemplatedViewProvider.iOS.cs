/*
 * Supplies native views for templated tab content: a MAUI view built from the template becomes a
 * UIView by creating its handler with the MAUI context found for that view.
 */
namespace DevExpress.Maui.Controls.iOS.Internal {
	using DevExpress.Maui.Controls;
	using DevExpress.Maui.Controls.Internal;
	using DevExpress.Maui.Core.Internal;
	using Foundation;
	using Microsoft.Maui.Controls;
	using Microsoft.Maui.Platform;
	using UIKit;

	class TabViewTemplatedViewProvider : TabViewTemplatedViewProviderBase<UIView> {
		public TabViewTemplatedViewProvider(Element parent, DataTemplate template, bool isContent) : base(parent, template, isContent) { }

		protected override UIView CreatePlatformView(VisualElement view) {
			IMauiContext mauiContext = ViewHelper.GetMauiContext(view);
			return view.ToHandler(mauiContext).PlatformView;
		}
	}
}
