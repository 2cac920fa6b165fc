/*
 * Reduced autofill set for date input: None plus two values whose names match AutofillContentType
 * members; no conversion between the enums appears here.
 */
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.Native;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.Editors.Themes;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
	public enum DateAutofillContentType {
		None,
		AndroidBirthDate,
		AndroidCreditCardExpirationDate
	}
}
