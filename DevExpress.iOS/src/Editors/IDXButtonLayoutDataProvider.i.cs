/*
 * Lets managed code read and write a native Objective-C button layout protocol: the icon size,
 * icon indent and position, content alignment and padding. Each member reaches the native object
 * by sending the matching selector to its handle through the runtime's message-send helpers. The
 * interface declares the contract and default bodies that forward to static helpers. The extension
 * class exposes the optional members as plain Get/Set calls, and the NSObject subclass is the base
 * a managed type derives from to implement the protocol. The sealed wrapper stands in for native
 * objects that conform but have no managed class.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.ComponentModel;
using ApiDefinition;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Editors {

	// @protocol IButtonLayoutDataProvider
	[Protocol(Name = "IButtonLayoutDataProvider", WrapperType = typeof(DXButtonLayoutDataProviderWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetIconSize", Selector = "getIconSize", ReturnType = typeof (CGSize))]
	[ProtocolMember (IsRequired = false, IsProperty = true, IsStatic = false, Name = "IconIndent", Selector = "iconIndent", PropertyType = typeof (NFloat), GetterSelector = "iconIndent", SetterSelector = "setIconIndent:", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = false, IsProperty = true, IsStatic = false, Name = "IconHorizontalPosition", Selector = "iconHorizontalPosition", PropertyType = typeof (DXIconHorizontalPosition), GetterSelector = "iconHorizontalPosition", SetterSelector = "setIconHorizontalPosition:", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = false, IsProperty = true, IsStatic = false, Name = "ContentHorizontalAlignment", Selector = "contentHorizontalAlignment", PropertyType = typeof (DXHorizontalAlignment), GetterSelector = "contentHorizontalAlignment", SetterSelector = "setContentHorizontalAlignment:", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = false, IsProperty = true, IsStatic = false, Name = "ContentVerticalAlignment", Selector = "contentVerticalAlignment", PropertyType = typeof (DXVerticalAlignment), GetterSelector = "contentVerticalAlignment", SetterSelector = "setContentVerticalAlignment:", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = false, IsProperty = true, IsStatic = false, Name = "ContentPadding", Selector = "contentPadding", PropertyType = typeof (UIEdgeInsets), GetterSelector = "contentPadding", SetterSelector = "setContentPadding:", ArgumentSemantic = ArgumentSemantic.None)]
	public interface IDXButtonLayoutDataProvider : INativeObject, IDisposable {
		// @required -(CGSize)getIconSize;
		[RequiredMember]
		[Export("getIconSize", ArgumentSemantic.None)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		CGSize GetIconSize ()
		{
			// The required member has no native fallback: an implementer must supply its own
			// GetIconSize, and reaching this body throws rather than returning a size.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// Paired with the required member like the getters below, but this helper also throws, so
		// it cannot read the size from a native object; the wrapper class does that with a real
		// message send.
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static CGSize _GetIconSize (IDXButtonLayoutDataProvider This)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// Each attribute names a member the trimmer must keep alongside this constructor, since
		// these members are reached by selector from the native side rather than by a managed call
		// it can see.
		[DynamicDependency ("ContentHorizontalAlignment")]
		[DynamicDependency ("ContentPadding")]
		[DynamicDependency ("ContentVerticalAlignment")]
		[DynamicDependency ("GetIconSize()")]
		[DynamicDependency ("IconHorizontalPosition")]
		[DynamicDependency ("IconIndent")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDXButtonLayoutDataProvider ()
		{
			// The call does nothing at run time; the constructor body exists only so the
			// dependency attributes above have a member to sit on.
			GC.KeepAlive (null);
		}

		// @optional @property (assign, nonatomic) CGFloat iconIndent;
		[OptionalMember]
		[Export("iconIndent", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		NFloat IconIndent {
			// Default body for implementers that do not provide the property: both accessors
			// forward to the static helpers, which message this object's native handle directly.
			get { return _GetIconIndent (this); }
			set { _SetIconIndent (this, value); }
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static NFloat _GetIconIndent (IDXButtonLayoutDataProvider This)
		{
			// Sends the getter selector straight to the native object and returns the CGFloat as
			// NFloat; nothing checks first that the object implements this optional selector.
			return Messaging.nfloat_objc_msgSend (This.Handle, Selector.GetHandle ("iconIndent"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetIconIndent (IDXButtonLayoutDataProvider This, NFloat value)
		{
			Messaging.void_objc_msgSend_nfloat (This.Handle, Selector.GetHandle ("setIconIndent:"), value);
		}

		// @optional @property (assign, nonatomic) DXIconHorizontalPosition iconHorizontalPosition;
		[OptionalMember]
		[Export("iconHorizontalPosition", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		DXIconHorizontalPosition IconHorizontalPosition {
			get { return _GetIconHorizontalPosition (this); }
			set { _SetIconHorizontalPosition (this, value); }
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static DXIconHorizontalPosition _GetIconHorizontalPosition (IDXButtonLayoutDataProvider This)
		{
			// The native enum comes back as a pointer-sized integer and is cast here; a cast does
			// no range check, so a value with no named member in the managed enum is returned
			// unchanged.
			return (DXIconHorizontalPosition) Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("iconHorizontalPosition"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetIconHorizontalPosition (IDXButtonLayoutDataProvider This, DXIconHorizontalPosition value)
		{
			// The enum is widened to nint so it travels as the same pointer-sized integer that the
			// getter reads back.
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setIconHorizontalPosition:"), (nint) value);
		}

		// @optional @property (assign, nonatomic) DXHorizontalAlignment contentHorizontalAlignment;
		[OptionalMember]
		[Export("contentHorizontalAlignment", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		DXHorizontalAlignment ContentHorizontalAlignment {
			get { return _GetContentHorizontalAlignment (this); }
			set { _SetContentHorizontalAlignment (this, value); }
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static DXHorizontalAlignment _GetContentHorizontalAlignment (IDXButtonLayoutDataProvider This)
		{
			return (DXHorizontalAlignment) Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("contentHorizontalAlignment"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetContentHorizontalAlignment (IDXButtonLayoutDataProvider This, DXHorizontalAlignment value)
		{
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setContentHorizontalAlignment:"), (nint) value);
		}

		// @optional @property (assign, nonatomic) DXVerticalAlignment contentVerticalAlignment;
		[OptionalMember]
		[Export("contentVerticalAlignment", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		DXVerticalAlignment ContentVerticalAlignment {
			get { return _GetContentVerticalAlignment (this); }
			set { _SetContentVerticalAlignment (this, value); }
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static DXVerticalAlignment _GetContentVerticalAlignment (IDXButtonLayoutDataProvider This)
		{
			return (DXVerticalAlignment) Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("contentVerticalAlignment"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetContentVerticalAlignment (IDXButtonLayoutDataProvider This, DXVerticalAlignment value)
		{
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setContentVerticalAlignment:"), (nint) value);
		}

		// @optional @property (assign, nonatomic) UIEdgeInsets contentPadding;
		[OptionalMember]
		[Export("contentPadding", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		UIEdgeInsets ContentPadding {
			get { return _GetContentPadding (this); }
			set { _SetContentPadding (this, value); }
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static UIEdgeInsets _GetContentPadding (IDXButtonLayoutDataProvider This)
		{
			UIEdgeInsets ret;
			// UIEdgeInsets is four CGFloats, too large to come back in registers except under the
			// ARM64 convention, so the three remaining branches all pick the stret variant, which
			// writes the struct through a hidden pointer.
			if (Runtime.IsARM64CallingConvention)
				ret = Messaging.UIEdgeInsets_objc_msgSend (This.Handle, Selector.GetHandle ("contentPadding"));
			else if (IntPtr.Size == 8)
				ret = Messaging.UIEdgeInsets_objc_msgSend_stret (This.Handle, Selector.GetHandle ("contentPadding"));
			else if (Runtime.Arch == Arch.DEVICE)
				ret = Messaging.UIEdgeInsets_objc_msgSend_stret (This.Handle, Selector.GetHandle ("contentPadding"));
			else
				ret = Messaging.UIEdgeInsets_objc_msgSend_stret (This.Handle, Selector.GetHandle ("contentPadding"));
			return ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetContentPadding (IDXButtonLayoutDataProvider This, UIEdgeInsets value)
		{
			Messaging.void_objc_msgSend_UIEdgeInsets (This.Handle, Selector.GetHandle ("setContentPadding:"), value);
		}
	}

	/// <summary>
	/// Exposes the optional properties as extension methods, so they can be called on any
	/// IDXButtonLayoutDataProvider, wrappers included. Each one sends its selector directly,
	/// exactly like the interface's static helpers, without checking whether the object responds to
	/// it.
	/// </summary>
	public static class DXButtonLayoutDataProvider_Extensions {

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NFloat GetIconIndent (this IDXButtonLayoutDataProvider This)
		{
			return Messaging.nfloat_objc_msgSend (This.Handle, Selector.GetHandle ("iconIndent"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetIconIndent (this IDXButtonLayoutDataProvider This, NFloat value)
		{
			Messaging.void_objc_msgSend_nfloat (This.Handle, Selector.GetHandle ("setIconIndent:"), value);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static DXIconHorizontalPosition GetIconHorizontalPosition (this IDXButtonLayoutDataProvider This)
		{
			return (DXIconHorizontalPosition) Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("iconHorizontalPosition"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetIconHorizontalPosition (this IDXButtonLayoutDataProvider This, DXIconHorizontalPosition value)
		{
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setIconHorizontalPosition:"), (nint) value);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static DXHorizontalAlignment GetContentHorizontalAlignment (this IDXButtonLayoutDataProvider This)
		{
			return (DXHorizontalAlignment) Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("contentHorizontalAlignment"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetContentHorizontalAlignment (this IDXButtonLayoutDataProvider This, DXHorizontalAlignment value)
		{
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setContentHorizontalAlignment:"), (nint) value);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static DXVerticalAlignment GetContentVerticalAlignment (this IDXButtonLayoutDataProvider This)
		{
			return (DXVerticalAlignment) Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("contentVerticalAlignment"));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetContentVerticalAlignment (this IDXButtonLayoutDataProvider This, DXVerticalAlignment value)
		{
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setContentVerticalAlignment:"), (nint) value);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static UIEdgeInsets GetContentPadding (this IDXButtonLayoutDataProvider This)
		{
			UIEdgeInsets ret;
			// Same architecture split as the interface helper: only the ARM64 case gets the struct
			// back in registers, and every other case uses stret.
			if (Runtime.IsARM64CallingConvention)
				ret = Messaging.UIEdgeInsets_objc_msgSend (This.Handle, Selector.GetHandle ("contentPadding"));
			else if (IntPtr.Size == 8)
				ret = Messaging.UIEdgeInsets_objc_msgSend_stret (This.Handle, Selector.GetHandle ("contentPadding"));
			else if (Runtime.Arch == Arch.DEVICE)
				ret = Messaging.UIEdgeInsets_objc_msgSend_stret (This.Handle, Selector.GetHandle ("contentPadding"));
			else
				ret = Messaging.UIEdgeInsets_objc_msgSend_stret (This.Handle, Selector.GetHandle ("contentPadding"));
			return ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void SetContentPadding (this IDXButtonLayoutDataProvider This, UIEdgeInsets value)
		{
			Messaging.void_objc_msgSend_UIEdgeInsets (This.Handle, Selector.GetHandle ("setContentPadding:"), value);
		}
	} /* class DXButtonLayoutDataProvider_Extensions */

	/// <summary>
	/// Registers this as the managed counterpart of the native class of the same name and marks it
	/// as conforming to the protocol. A managed subclass can then implement the required method
	/// while inheriting native-backed optional properties.
	/// </summary>
	[Register ("DXButtonLayoutDataProvider", true)]
	[Protocol (Name = "IButtonLayoutDataProvider")]
	public class DXButtonLayoutDataProvider : NSObject, IDXButtonLayoutDataProvider {
		/// <summary>
		/// Looked up by name once, when the type is initialised; ClassHandle hands it to NSObject,
		/// so allocation and superclass calls target this native class.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("DXButtonLayoutDataProvider");

		public override NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Public parameterless constructor; it is exported as init, so the native side can
		/// construct instances of this type as well.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("init")]
		public DXButtonLayoutDataProvider () : base (NSObjectFlag.Empty)
		{
			// True when the runtime type comes from the same assembly as the messaging helpers. A
			// subclass from another assembly gets false, and every member below then messages the
			// superclass implementation instead of the object itself.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// The NSObjectFlag.Empty base call does not send init, so it is sent here. The
				// handle init returns is the one stored, because an Objective-C init may return a
				// different object than the one allocated.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// For a subclass from another assembly, init goes to the native superclass through
				// SuperHandle. A managed init exported by that subclass is therefore not
				// re-entered from here.
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DXButtonLayoutDataProvider (NSObjectFlag t) : base (t)
		{
			// Lets a subclass skip the init message and do its own initialisation; only the
			// dispatch mode is fixed here, and no handle is assigned.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DXButtonLayoutDataProvider (NativeHandle handle) : base (handle)
		{
			// Wraps a native instance that already exists, by its handle, without sending init;
			// the dispatch mode is still worked out from the runtime type.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("getIconSize", ArgumentSemantic.None)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGSize GetIconSize ()
		{
			// The optional properties below have native bodies to forward to, but this required
			// method has none, so a subclass must override it and must not call the base.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("contentHorizontalAlignment", ArgumentSemantic.Assign)]
		public virtual DXHorizontalAlignment ContentHorizontalAlignment {
			get {
				// Direct dispatch messages the object itself. Otherwise the message goes to the
				// superclass implementation via SuperHandle, so a subclass's managed override of
				// this property does not call back into itself through the native side.
				if (IsDirectBinding) {
					return (DXHorizontalAlignment) Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("contentHorizontalAlignment"));
				} else {
					return (DXHorizontalAlignment) Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("contentHorizontalAlignment"));
				}
			}
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setContentHorizontalAlignment:"), (nint) value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setContentHorizontalAlignment:"), (nint) value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("contentPadding", ArgumentSemantic.Assign)]
		public virtual UIEdgeInsets ContentPadding {
			get {
				UIEdgeInsets ret;
				if (IsDirectBinding) {
					// Same struct-return choice as the interface helper, made separately for the
					// direct path here and the superclass path below, with stret in every
					// non-ARM64 case.
					if (Runtime.IsARM64CallingConvention)
						ret = Messaging.UIEdgeInsets_objc_msgSend (this.Handle, Selector.GetHandle ("contentPadding"));
					else if (IntPtr.Size == 8)
						ret = Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, Selector.GetHandle ("contentPadding"));
					else if (Runtime.Arch == Arch.DEVICE)
						ret = Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, Selector.GetHandle ("contentPadding"));
					else
						ret = Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, Selector.GetHandle ("contentPadding"));
				} else {
					// The superclass path mirrors the direct one branch for branch, swapping in
					// the msgSendSuper variants and SuperHandle.
					if (Runtime.IsARM64CallingConvention)
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("contentPadding"));
					else if (IntPtr.Size == 8)
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("contentPadding"));
					else if (Runtime.Arch == Arch.DEVICE)
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("contentPadding"));
					else
						ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("contentPadding"));
				}
				return ret;
			}
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_UIEdgeInsets (this.Handle, Selector.GetHandle ("setContentPadding:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_UIEdgeInsets (this.SuperHandle, Selector.GetHandle ("setContentPadding:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("contentVerticalAlignment", ArgumentSemantic.Assign)]
		public virtual DXVerticalAlignment ContentVerticalAlignment {
			get {
				// Same direct-or-superclass split as the other accessors; the NSInteger-backed
				// enum is cast back from the pointer-sized result.
				if (IsDirectBinding) {
					return (DXVerticalAlignment) Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("contentVerticalAlignment"));
				} else {
					return (DXVerticalAlignment) Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("contentVerticalAlignment"));
				}
			}
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setContentVerticalAlignment:"), (nint) value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setContentVerticalAlignment:"), (nint) value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("iconHorizontalPosition", ArgumentSemantic.Assign)]
		public virtual DXIconHorizontalPosition IconHorizontalPosition {
			get {
				// Reads through the native getter each time; no value is cached on the managed
				// side, so changes made natively are seen at once.
				if (IsDirectBinding) {
					return (DXIconHorizontalPosition) Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("iconHorizontalPosition"));
				} else {
					return (DXIconHorizontalPosition) Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("iconHorizontalPosition"));
				}
			}
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setIconHorizontalPosition:"), (nint) value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setIconHorizontalPosition:"), (nint) value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("iconIndent", ArgumentSemantic.Assign)]
		public virtual NFloat IconIndent {
			get {
				if (IsDirectBinding) {
					// The CGFloat comes back as NFloat, which matches the native width on both
					// 32-bit and 64-bit targets, so no conversion step is needed.
					return Messaging.nfloat_objc_msgSend (this.Handle, Selector.GetHandle ("iconIndent"));
				} else {
					return Messaging.nfloat_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("iconIndent"));
				}
			}
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			set {
				if (IsDirectBinding) {
					// The setter follows the same dispatch rule as the getter, so a managed
					// subclass that overrides only one accessor still reaches the native storage
					// through the other.
					Messaging.void_objc_msgSend_nfloat (this.Handle, Selector.GetHandle ("setIconIndent:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_nfloat (this.SuperHandle, Selector.GetHandle ("setIconIndent:"), value);
				}
			}
		}
	} /* class DXButtonLayoutDataProvider */

	/// <summary>
	/// Stands in for a native object that conforms to the protocol but has no managed class; the
	/// interface names it as its WrapperType. It adds only the required GetIconSize, leaving the
	/// optional properties to the interface's default bodies.
	/// </summary>
	internal sealed class DXButtonLayoutDataProviderWrapper : BaseWrapper, IDXButtonLayoutDataProvider {
		/// <summary>
		/// Kept by the trimmer only if the wrapper type itself is kept. The handle and owns flag
		/// pass straight to BaseWrapper, and owns tells it whether this wrapper holds its own
		/// reference to the native object.
		/// </summary>
		[Preserve (Conditional = true)]
		public DXButtonLayoutDataProviderWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("getIconSize", ArgumentSemantic.None)]
		public CGSize GetIconSize ()
		{
			CGSize ret;
			// CGSize is two CGFloats, small enough to come back in registers under ARM64, on
			// 64-bit, and in the final fallback case. Tracing the branches, only the 32-bit device
			// case uses the stret variant.
			if (Runtime.IsARM64CallingConvention)
				ret = Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("getIconSize"));
			else if (IntPtr.Size == 8)
				ret = Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("getIconSize"));
			else if (Runtime.Arch == Arch.DEVICE)
				ret = Messaging.CGSize_objc_msgSend_stret (this.Handle, Selector.GetHandle ("getIconSize"));
			else
				ret = Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("getIconSize"));
			// Unlike the interface's required member, this is the one path that actually reads the
			// icon size from a native object.
			return ret;
		}
	}
}
