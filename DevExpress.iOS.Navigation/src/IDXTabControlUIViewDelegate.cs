/*
 * Describes the optional callbacks a tab control delegate can receive, and gives each one a
 * default body that sends the matching selector to the object's native handle. The Protocol
 * attribute ties the interface to its wrapper type, and the ProtocolMember entries record each
 * selector with its parameter and return types. The static constructor's attributes keep both
 * default methods from being trimmed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;
using CoreGraphics;
using UIKit;
using DevExpress.Shared;

namespace DevExpress.iOS.Navigation {
	// @protocol DXTabControlUIViewDelegate
	[Protocol (Name = "DXTabControlUIViewDelegate", WrapperType = typeof(DXTabControlUIViewDelegateWrapper))]
	[ProtocolMember (IsRequired = false, IsProperty = false, IsStatic = false, Name = "DidSelectedIndexChanged", Selector = "didSelectedIndexChanged:oldIndex:newIndex:", ParameterType = new Type [] { typeof (DXTabControlUIView), typeof (int), typeof (int) }, ParameterByRef = new bool [] { false, false, false })]
	[ProtocolMember (IsRequired = false, IsProperty = false, IsStatic = false, Name = "DidTappedTab", Selector = "didTappedTab:index:", ReturnType = typeof (bool), ParameterType = new Type [] { typeof (DXTabControlUIView), typeof (int) }, ParameterByRef = new bool [] { false, false })]
	public interface IDXTabControlUIViewDelegate : INativeObject, IDisposable {
		[OptionalMember]
		[Export ("didSelectedIndexChanged:oldIndex:newIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidSelectedIndexChanged (DXTabControlUIView tabView, int oldIndex, int newIndex)
		{
			// The default body hands off to the static helper, which messages the native object
			// directly.
			_DidSelectedIndexChanged (this, tabView, oldIndex, newIndex);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _DidSelectedIndexChanged (IDXTabControlUIViewDelegate This, DXTabControlUIView tabView, int oldIndex, int newIndex)
		{
			// A null tabView is rejected before the message is sent; the two indexes pass through
			// unchanged.
			NativeHandle native_tabView = tabView.GetNonNullHandle ("tabView");
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_int_int (This.Handle, Selector.GetHandle ("didSelectedIndexChanged:oldIndex:newIndex:"), native_tabView, oldIndex, newIndex);
		}

		[OptionalMember]
		[Export ("didTappedTab:index:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool DidTappedTab (DXTabControlUIView tabView, int index)
		{
			return _DidTappedTab (this, tabView, index);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static bool _DidTappedTab (IDXTabControlUIViewDelegate This, DXTabControlUIView tabView, int index)
		{
			NativeHandle native_tabView = tabView.GetNonNullHandle ("tabView");
			// The native result arrives as a byte; any nonzero value counts as true.
			return global::ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle_int (This.Handle, Selector.GetHandle ("didTappedTab:index:"), native_tabView, index) != 0;
		}

		[DynamicDependency ("DidSelectedIndexChanged(DevExpress.iOS.Navigation.DXTabControlUIView,System.Int32,System.Int32)")]
		[DynamicDependency ("DidTappedTab(DevExpress.iOS.Navigation.DXTabControlUIView,System.Int32)")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDXTabControlUIViewDelegate ()
		{
			// The body does nothing; the DynamicDependency attributes above are what keep both
			// default methods alive under trimming.
			GC.KeepAlive (null);
		}
	}
}
