/*
 * When UIKit asks for first responder, hands focus to the hosted MAUI element or to its first
 * focusable visual descendant.
 */
namespace DevExpress.Maui.DataGrid.iOS.Internal;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

public class MivaFenViewContainer : DXViewContainer {
	public MivaFenViewContainer(VisualElement view, DataTemplate template) : base(view, template) { 
	}

	public override bool BecomeFirstResponder() {
		return TryFocus(Element);
	}

	/// <summary>
	/// Depth-first: the element is tried before its children, and the first subtree that accepts
	/// focus ends the search.
	/// </summary>
	bool TryFocus(VisualElement element) {
		if(element is null) return false;
		if(element.Focus()) return true;
		
		foreach (var child in ((IVisualTreeElement)element)
			.GetVisualChildren().OfType<VisualElement>())
		{
			if(TryFocus(child))
				return true;
		}

		return false;
	}
}
