/*
 * Binds the Objective-C DXChipContainer protocol, whose one required method, getChip, returns a
 * DXChip.
 */
using System.Diagnostics.CodeAnalysis;

using Foundation;
using CoreFoundation;
using CoreGraphics;
using CoreMedia;
using CoreAnimation;
using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	[Protocol (Name = "DXChipContainer")]
	[Model]
	[BaseType (typeof (NSObject))]
	interface DXChipContainer {
		[Abstract]
		[Export ("getChip")]
		DXChip GetChip ();
	}
}
