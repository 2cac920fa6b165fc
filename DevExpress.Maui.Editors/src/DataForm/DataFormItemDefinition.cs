/*
 * Declares two public enums for data form items: where an item's label is placed (Left, Right or
 * Top), and which unit an item length uses (Absolute or Star). Left and Absolute are the zero
 * members and so the defaults of an unset field.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui;
namespace DevExpress.Maui.DataForm {
	/// <summary>
	/// SuppressMessage only silences an analyzer rule and has no effect on runtime behaviour or on
	/// the enum values.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("OOP004", "OOP004:Unstable generic class", Justification = "Do not commit")]
	public enum DataFormLabelPosition {
		[System.Diagnostics.CodeAnalysis.SuppressMessage("OOP004", "OOP004:Unstable generic class", Justification = "Do not commit")]
		Left,
		[System.Diagnostics.CodeAnalysis.SuppressMessage("OOP004", "OOP004:Unstable generic class", Justification = "Do not commit")]
		Right,
		[System.Diagnostics.CodeAnalysis.SuppressMessage("OOP004", "OOP004:Unstable generic class", Justification = "Do not commit")]
		Top
	}
	/// <summary>
	/// Absolute is 0 and Star is 1; the attribute here only affects analyzer output.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("OOP004", "OOP004:Unstable generic class", Justification = "Do not commit")]
	public enum DataFormItemLengthUnitType {
		[System.Diagnostics.CodeAnalysis.SuppressMessage("OOP004", "OOP004:Unstable generic class", Justification = "Do not commit")]
		Absolute,
		[System.Diagnostics.CodeAnalysis.SuppressMessage("OOP004", "OOP004:Unstable generic class", Justification = "Do not commit")]
		Star
	}
}
