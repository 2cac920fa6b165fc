/*
 * Internal base controller for editors: send calls for icon clicks and completion, Has properties
 * to check whether click handlers exist, and events for handler and icon property changes.
 * IconType names thirteen icon kinds.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using System;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Editors.Internal {
	internal interface IEditController : DevExpress.Maui.Core.Internal.IDXViewController, Microsoft.Maui.Controls.IElementController {
		void SendStartIconClicked();
		void SendEndIconClicked();
		void SendErrorIconClicked();
		/// <summary>
		/// Unlike the start, end and error calls, the clear click returns a bool.
		/// </summary>
		bool SendClearIconClicked();
		void SendCompleted();
		bool HasStartIconClickedHandler { get; }
		bool HasEndIconClickedHandler { get; }
		bool HasErrorIconClickedHandler { get; }
		bool HasClearIconClickedHandler { get; }
		event System.EventHandler<IconClickedEventArgs>IconClickedHandlerChanged;
		event System.EventHandler<IconPropertyChangedArgs> IconPropertyChanged;
	}
	/// <summary>
	/// Start is 0, so an unset IconType reads as Start.
	/// </summary>
	internal enum IconType {
		Start,
		End,
		Error,
		Clear,
		Date,
		Time,
		DropDown,
		DropUp,
		Submit,
		IncValue,
		DecValue,
		ShowPassword,
		HidePassword
	}
}
