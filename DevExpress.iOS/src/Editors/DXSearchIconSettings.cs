using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;
using UIKit;
using DevExpress.iOS.Core;

namespace DevExpress.iOS.Editors {
	// @interface DXSearchIconSettings : DXIconSettings
	[BaseType (typeof(DXIconSettings))]
	[Register ("DXSearchIconSettings", true)]
	interface DXSearchIconSettings { }
}
