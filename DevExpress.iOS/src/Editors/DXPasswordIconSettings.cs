using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;
using UIKit;
using DevExpress.iOS.Core;

namespace DevExpress.iOS.Editors {
	// @interface DXPasswordIconSettings : DXIconSettings
	[BaseType (typeof(DXIconSettings))]
	[Register ("DXPasswordIconSettings", true)]
	interface DXPasswordIconSettings { }
}
