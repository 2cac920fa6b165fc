/*
 * Appearance types for radio and checked list picker items, built on
 * FormPickerItemBaseActualAppearance. They add no members, accept any IAppearanceOwner, and have
 * internal constructors, so only this assembly can create them.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
	public abstract class FormListPickerItemBaseActualAppearance : FormPickerItemBaseActualAppearance {
		internal FormListPickerItemBaseActualAppearance(Core.Internal.IAppearanceOwner owner)
			: base(owner) { }
	}
	public class FilterRadioListPickerItemActualAppearance : FormListPickerItemBaseActualAppearance {
		internal FilterRadioListPickerItemActualAppearance(Core.Internal.IAppearanceOwner owner)
			: base(owner) { }
	}

	public class FilterCheckedListPickerItemActualAppearance : FormListPickerItemBaseActualAppearance {
		internal FilterCheckedListPickerItemActualAppearance(Core.Internal.IAppearanceOwner owner)
			: base(owner) { }
	}
}
