/*
 * Declares a tap callback signature and binds a native shadow-description protocol with four
 * required properties: color, opacity, width and radius. IShadowInfoProtocol supplies default
 * interface implementations that forward to internal static helpers, each sending one selector
 * with objc_msgSend on the object's handle. When a native object conforming to the protocol has no
 * managed class of its own, the runtime can hand out ShadowInfoProtocolWrapper, which sends the
 * same selectors directly. Unlike the NSObject bindings above, neither path has a superclass
 * branch.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using CoreAnimation;
using Foundation;
using CoreGraphics;
using CoreFoundation;
using UIKit;

#nullable enable

namespace DevExpress.iOS.Navigation {
	/// <summary>
	/// Callback shape taking the view that raised the tap and an int index, returning a bool to its
	/// caller.
	/// </summary>
	public delegate bool DXTabControlUIViewDelegateTap (DXTabControlUIView tabView, int index);

	/// <summary>
	/// These attributes give the runtime registrar the protocol's native name, its wrapper type and
	/// each required property with its getter and setter selectors; they must agree with the Export
	/// names below.
	/// </summary>
	[Foundation.Protocol (Name = "ShadowInfoProtocol", WrapperType = typeof (ShadowInfoProtocolWrapper))]
	[Foundation.ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "ShadowColor", Selector = "shadowColor", PropertyType = typeof (UIColor), GetterSelector = "shadowColor", SetterSelector = "setShadowColor:", ArgumentSemantic = ObjCRuntime.ArgumentSemantic.None)]
	[Foundation.ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "ShadowOpacity", Selector = "shadowOpacity", PropertyType = typeof (double), GetterSelector = "shadowOpacity", SetterSelector = "setShadowOpacity:", ArgumentSemantic = ObjCRuntime.ArgumentSemantic.None)]
	[Foundation.ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "ShadowWidth", Selector = "shadowWidth", PropertyType = typeof (double), GetterSelector = "shadowWidth", SetterSelector = "setShadowWidth:", ArgumentSemantic = ObjCRuntime.ArgumentSemantic.None)]
	[Foundation.ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "ShadowRadius", Selector = "shadowRadius", PropertyType = typeof (double), GetterSelector = "shadowRadius", SetterSelector = "setShadowRadius:", ArgumentSemantic = ObjCRuntime.ArgumentSemantic.None)]
	public interface IShadowInfoProtocol : INativeObject, IDisposable {

		/// <summary>
		/// DynamicDependency keeps the four properties from being removed by the trimmer even when
		/// no managed code references them, since native code may call them by selector; the
		/// GC.KeepAlive(null) body does nothing at run time.
		/// </summary>
		[DynamicDependency ("ShadowColor")]
		[DynamicDependency ("ShadowOpacity")]
		[DynamicDependency ("ShadowRadius")]
		[DynamicDependency ("ShadowWidth")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IShadowInfoProtocol ()
		{
			GC.KeepAlive (null);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[RequiredMember]
		UIColor ShadowColor {
			[Export ("shadowColor")]
			get {
				return _GetShadowColor (this);
			}
			[Export ("setShadowColor:")]
			set {
				_SetShadowColor (this, value);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static UIColor _GetShadowColor (IShadowInfoProtocol This)
		{
			// The ! only suppresses the nullable warning; a nil native color still comes back as
			// null despite the non-nullable return type.
			return Runtime.GetNSObject<UIColor> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (This.Handle, global::ObjCRuntime.Selector.GetHandle ("shadowColor")))!;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetShadowColor (IShadowInfoProtocol This, UIColor value)
		{
			// A null color is refused with an ArgumentNullException before the message is sent, so
			// the shadow color can't be unset through this property.
			var nativeValue = value.GetNonNullHandle (nameof (value));
			global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (This.Handle, global::ObjCRuntime.Selector.GetHandle ("setShadowColor:"), nativeValue);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[RequiredMember]
		double ShadowOpacity {
			[Export ("shadowOpacity")]
			get {
				return _GetShadowOpacity (this);
			}
			[Export ("setShadowOpacity:")]
			set {
				_SetShadowOpacity (this, value);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static double _GetShadowOpacity (IShadowInfoProtocol This)
		{
			// The double is returned exactly as the native method gives it, with no clamping to
			// any range.
			return global::ApiDefinitions.Messaging.Double_objc_msgSend (This.Handle, global::ObjCRuntime.Selector.GetHandle ("shadowOpacity"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetShadowOpacity (IShadowInfoProtocol This, double value)
		{
			global::ApiDefinitions.Messaging.void_objc_msgSend_Double (This.Handle, global::ObjCRuntime.Selector.GetHandle ("setShadowOpacity:"), value);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[RequiredMember]
		double ShadowWidth {
			[Export ("shadowWidth")]
			get {
				return _GetShadowWidth (this);
			}
			[Export ("setShadowWidth:")]
			set {
				_SetShadowWidth (this, value);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static double _GetShadowWidth (IShadowInfoProtocol This)
		{
			return global::ApiDefinitions.Messaging.Double_objc_msgSend (This.Handle, global::ObjCRuntime.Selector.GetHandle ("shadowWidth"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetShadowWidth (IShadowInfoProtocol This, double value)
		{
			global::ApiDefinitions.Messaging.void_objc_msgSend_Double (This.Handle, global::ObjCRuntime.Selector.GetHandle ("setShadowWidth:"), value);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[RequiredMember]
		double ShadowRadius {
			[Export ("shadowRadius")]
			get {
				return _GetShadowRadius (this);
			}
			[Export ("setShadowRadius:")]
			set {
				_SetShadowRadius (this, value);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static double _GetShadowRadius (IShadowInfoProtocol This)
		{
			return global::ApiDefinitions.Messaging.Double_objc_msgSend (This.Handle, global::ObjCRuntime.Selector.GetHandle ("shadowRadius"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetShadowRadius (IShadowInfoProtocol This, double value)
		{
			global::ApiDefinitions.Messaging.void_objc_msgSend_Double (This.Handle, global::ObjCRuntime.Selector.GetHandle ("setShadowRadius:"), value);
		}

	}

	/// <summary>
	/// Created by the runtime through the (handle, owns) constructor to present a bare native
	/// object as IShadowInfoProtocol; owns is passed to BaseWrapper and says whether the wrapper
	/// takes over a native reference.
	/// </summary>
	internal sealed class ShadowInfoProtocolWrapper : BaseWrapper, IShadowInfoProtocol {
		/// <summary>
		/// Conditional preservation keeps this constructor only when the wrapper type itself
		/// survives trimming, since the runtime calls it dynamically rather than from code.
		/// </summary>
		[Preserve (Conditional = true)]
		public ShadowInfoProtocolWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("shadowColor")]
		public UIColor ShadowColor {
			get {
				// Repeats the interface helpers' logic inline instead of calling them, so a change
				// to a selector must be made in both places.
				return Runtime.GetNSObject<UIColor> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("shadowColor")))!;
			}
			set {
				var nativeValue = value.GetNonNullHandle (nameof (value));
				global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setShadowColor:"), nativeValue);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("shadowOpacity")]
		public double ShadowOpacity {
			get {
				return global::ApiDefinitions.Messaging.Double_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("shadowOpacity"));
			}
			set {
				global::ApiDefinitions.Messaging.void_objc_msgSend_Double (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setShadowOpacity:"), value);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("shadowWidth")]
		public double ShadowWidth {
			get {
				return global::ApiDefinitions.Messaging.Double_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("shadowWidth"));
			}
			set {
				global::ApiDefinitions.Messaging.void_objc_msgSend_Double (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setShadowWidth:"), value);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("shadowRadius")]
		public double ShadowRadius {
			get {
				return global::ApiDefinitions.Messaging.Double_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("shadowRadius"));
			}
			set {
				global::ApiDefinitions.Messaging.void_objc_msgSend_Double (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setShadowRadius:"), value);
			}
		}
	}
}
