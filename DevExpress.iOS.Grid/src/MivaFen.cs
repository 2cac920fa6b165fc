using System;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid {
	// @interface MivaFenViewScrolledEventArgs : NSObject
	[BaseType (typeof(NSObject), Name="MivaFenViewScrolledEventArgs")]
	interface MivaFenViewScrolledEventArgs {
		// @property (nonatomic) double deltaX;
		[Export ("deltaX")]
		double DeltaX { get; }

		// @property (nonatomic) double deltaY;
		[Export ("deltaY")]
		double DeltaY { get; }

		// @property (nonatomic) double extentHeight;
		[Export ("extentHeight", ArgumentSemantic.UnsafeUnretained)]
		double ExtentHeight { get; set; }

		// @property (nonatomic) double extentWidth;
		[Export ("extentWidth", ArgumentSemantic.UnsafeUnretained)]
		double ExtentWidth { get; set; }

		// @property (nonatomic) double offsetX;
		[Export ("offsetX", ArgumentSemantic.UnsafeUnretained)]
		double OffsetX { get; set; }

		// @property (nonatomic) double offsetY;
		[Export ("offsetY", ArgumentSemantic.UnsafeUnretained)]
		double OffsetY { get; set; }

		// @property (nonatomic) double viewportHeight;
		[Export ("viewportHeight", ArgumentSemantic.UnsafeUnretained)]
		double ViewportHeight { get; set; }

		// @property (nonatomic) double viewportWidth;
		[Export ("viewportWidth", ArgumentSemantic.UnsafeUnretained)]
		double ViewportWidth { get; set; }

		// @property (nonatomic) int firstVisibleRowIndex;
		[Export ("firstVisibleRowIndex", ArgumentSemantic.UnsafeUnretained)]
		int FirstVisibleRowIndex { get; set; }

		// @property (nonatomic) int lastVisibleRowIndex;
		[Export ("lastVisibleRowIndex", ArgumentSemantic.UnsafeUnretained)]
		int LastVisibleRowIndex { get; set; }
	}

	// @interface Promise : NSObject
	[BaseType (typeof(NSObject))]
	interface Promise {
		// -(void)reject;
		[Export ("reject")]
		void Reject ();

		// -(void)resolve:(nonnull id)resolve;
		[Export ("resolve:")]
		void Resolve ([NullAllowed] NSObject resolve);

		// -(Promise * _Nonnull)then:(void (^ _Nonnull)(id _Nonnull))result;
		[Export ("then:")]
		Promise Then (Action<NSObject> result);

		// -(Promise * _Nonnull)then:(void (^ _Nonnull)(id _Nonnull))result error:(void (^ _Nonnull)())onError;
		[Export ("then:error:")]
		Promise Then ([NullAllowed] Action<NSObject> result, Action onError);
	}
}
