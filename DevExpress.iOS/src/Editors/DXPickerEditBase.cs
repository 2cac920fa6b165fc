/*
 * Binds the native picker edit class as a subclass of DXTextEditBase, adding no members of its
 * own.
 */
using UIKit;
using Foundation;
using ObjCRuntime;
using DevExpress.iOS.Core;
using CoreGraphics;

namespace DevExpress.iOS.Editors {
	/// <summary>
	/// Register's true argument marks this type as a wrapper for an existing native class.
	/// </summary>
	[BaseType (typeof(DXTextEditBase))]
	[Register ("DXPickerEditBase", true)]
	interface DXPickerEditBase {
	}
}
