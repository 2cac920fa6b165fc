/*
 * Binds the DXChipGroupDelegate protocol, which receives the chip gestures that DXChipDelegate
 * also declares, but under the selectors tap:, confirmedTap:, doubleTap: and longPress:, so the
 * managed names differ from the exported ones.
 */
using System.Diagnostics.CodeAnalysis;

using Foundation;
using CoreFoundation;
using CoreGraphics;
using CoreMedia;
using CoreAnimation;
using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	[Protocol (Name = "DXChipGroupDelegate")]
	[Model]
	[BaseType (typeof (NSObject))]
	interface DXChipGroupDelegate {
		[Abstract]
		[Export ("tap:")]
		void DidTap (DXChip chip);

		[Abstract]
		[Export ("confirmedTap:")]
		void DidConfirmedTap (DXChip chip);

		[Abstract]
		[Export ("doubleTap:")]
		void DidDoubleTap (DXChip chip);

		[Abstract]
		[Export ("longPress:")]
		void DidLongPress (DXChip chip);

		/// <summary>
		/// Unlike in DXChipDelegate, this callback is optional here.
		/// </summary>
		[Export ("clearIconDidTap:andIcon:")]
		void ClearIconDidTapAndIcon (DXChip chip, DXIconSettings icon);

		[Abstract]
		[Export ("onLayoutChanged")]
		void OnLayoutChanged ();
	}
}
