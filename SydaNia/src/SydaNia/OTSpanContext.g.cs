using System;
using Foundation;
using ObjCRuntime;
using CoreGraphics;
using Security;
namespace SydaNia {
	// @required -(void)forEachBaggageItem:(BOOL (^ _Nonnull)(NSString * _Nonnull, NSString * _Nonnull))callback;
	[BaseType (typeof(NSObject))]
	[Protocol (Name="_TtP11SydaNia13OTSpanContext_")]
	interface OTSpanContext {
		[Abstract]
		[Export ("forEachBaggageItem:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		void ForEachBaggageItem (Func<NSString, NSString, bool> callback);
	}
}
