/*
 * Binds the Objective-C DXChipDelegate protocol, through which a DXChip reports taps, confirmed
 * taps, double taps, long presses, clear-icon taps and layout changes to the object that
 * implements it.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Foundation;
using CoreFoundation;
using CoreGraphics;
using CoreMedia;
using CoreAnimation;
using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	[Protocol (Name = "DXChipDelegate")]
	[Model]
	[BaseType (typeof (NSObject))]
	interface DXChipDelegate {
		[Abstract]
		[Export ("didTap:")]
		void DidTap (DXChip chip);

		[Abstract]
		[Export ("didConfirmedTap:")]
		void DidConfirmedTap (DXChip chip);

		[Abstract]
		[Export ("didDoubleTap:")]
		void DidDoubleTap (DXChip chip);

		[Abstract]
		[Export ("didLongPress:")]
		void DidLongPress (DXChip chip);

		[Abstract]
		[Export ("clearIconDidTap:andIcon:")]
		void ClearIconDidTap (DXChip chip, DXIconSettings dXIconSettings);

		/// <summary>
		/// This is the only member without [Abstract], so implementers may leave it out; the
		/// animation duration arrives as an nfloat.
		/// </summary>
		[Export ("requestLayoutWithAnimation:")]
		void RequestLayoutWithAnimation (nfloat animationDuration);

		[Abstract]
		[Export ("onLayoutChanged")]
		void OnLayoutChanged ();
	}
}
