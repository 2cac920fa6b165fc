using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Shapes;
using DevExpress.Maui.Editors.Internal;
namespace DevExpress.Maui.Editors {
	/// <summary>
	/// Why the autocomplete text changed, passed to text-change handlers.
	/// </summary>
	public enum AutoCompleteEditTextChangeReason {
		/// <summary>
		/// Input was written by user.
		/// </summary>
		UserInput,
		/// <summary>
		/// Input was changed programmatically.
		/// </summary>
		ProgrammaticChange,
		/// <summary>
		/// Text was replaced by an item the user picked from the list.
		/// </summary>
		ItemSelected,
#pragma warning disable CS0809
#pragma warning disable CS0618
		/// <summary>
		/// This member is obsolete since v23.1 and may stop working in upcoming releases. Use the <see cref="ItemSelected"/> value instead.
		/// </summary>
		[System.Obsolete("Use ItemSelected instead. This member is obsolete since v23.1 and may stop working in upcoming releases.")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		SuggestionChosen = ItemSelected,
#pragma warning restore CS0618
#pragma warning restore CS0809
	}
}
