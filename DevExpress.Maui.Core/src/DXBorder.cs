using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// A view that draws a border and background (Padding, BorderThickness, CornerRadius and
	/// BorderColor from DXViewBase) around one piece of content. Content may be a View, or any
	/// value shown through ContentTemplate or as text.
	/// </summary>
	[ContentProperty(nameof(Content))]
	public class DXBorder : DXViewBase {
		public static readonly BindableProperty ContentProperty;
		public static readonly BindableProperty ContentTemplateProperty;
		public static readonly BindableProperty ContentTemplateSelectorProperty;
		static DXBorder() {
			var r = new BPRegistrar<DXBorder>();
			ContentProperty = r.Create<object>(nameof(Content), null, (x, ov, nv) => x.ContentBundleConnector.Content = nv);
			ContentTemplateProperty = r.Create<DataTemplate>(nameof(ContentTemplate), null, (x, ov, nv) => x.ContentBundleConnector.ContentTemplate = nv);
			ContentTemplateSelectorProperty = r.Create<DataTemplateSelector>(nameof(ContentTemplateSelector), null, (x, ov, nv) => x.ContentBundleConnector.ContentTemplateSelector = nv);
		}
		DXContentBundleConnector contentBundleConnector;
		DXContentConnector contentConnector;
		public object Content {
			get => GetValue(ContentProperty);
			set => SetValue(ContentProperty, value);
		}
		public DataTemplate ContentTemplate {
			get => (DataTemplate)GetValue(ContentTemplateProperty);
			set => SetValue(ContentTemplateProperty, value);
		}
		public DataTemplateSelector ContentTemplateSelector {
			get => (DataTemplateSelector)GetValue(ContentTemplateSelectorProperty);
			set => SetValue(ContentTemplateSelectorProperty, value);
		}
		protected internal DXContentBundleConnector ContentBundleConnector { get { EnsureCtor(); return contentBundleConnector; } }
		protected internal DXContentConnector ContentConnector { get { EnsureCtor(); return contentConnector; } }
		/// <summary>
		/// The connectors are made here, ahead of the base constructor's first UpdateCoreProperties,
		/// which derived presenters use to style the content.
		/// </summary>
		protected override void OnBeforeCtor() {
			base.OnBeforeCtor();
			contentBundleConnector = new DXContentBundleConnector(this);
			contentConnector = new DXContentConnector(this, contentBundleConnector);
		}
	}
}
