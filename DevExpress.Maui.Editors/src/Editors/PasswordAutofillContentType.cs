/*
 * Password autofill choices; None is 0 and the default.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui;
namespace DevExpress.Maui.Editors {
	public enum PasswordAutofillContentType {
		None,
		Password
	}
}
