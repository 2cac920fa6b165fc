using System.Collections;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// What a slide view's view cache needs from the slide view.
	/// </summary>
	public interface IDXSlideView {
		IList Children { get; }
		IEnumerable ActualSource { get; }
		bool ItemsInUse { get; }
		void ClearAndInvalidate();
		DataTemplate GetActualTemplate(object item);
		View CreateNewView(object item);
	}
}
