/*
 * Exposes shared display settings of a native object, namely background color, font, text color
 * and text decorations, as managed properties. Each property forwards its get and set to selectors
 * on the native object, so the values live only there. IsDirectBinding, set in every constructor
 * before any accessor can run, decides whether messages go to the object's own implementation or
 * to its native superclass's.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using ObjCRuntime;
using Foundation;
using UIKit;
using ApiDefinition;

namespace DevExpress.iOS.Grid {
	/// <summary>Base class for grid display settings.</summary>
	[Register ("MivaFenViewInfoBase", true)]
	public class MivaFenViewInfoBase : NSObject {
		/// <summary>Get the class pointer.</summary>
		public override NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Looked up by name once for the type; ClassHandle returns it so the runtime maps
		/// instances of this managed class to the native class of that name.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenViewInfoBase");

		/// <summary>Default constructor.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenViewInfoBase () : base (NSObjectFlag.Empty)
		{
			// False for a managed subclass defined in another assembly; each accessor then uses
			// objc_msgSendSuper on SuperHandle so calls reach the native implementation rather
			// than looping back through the subclass's overrides.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// Sends init to the allocated native object and adopts the handle it returns,
				// completing the construction started with NSObjectFlag.Empty.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <param name="t">Tracking object.</param>
		/// <summary>Used internally to create instances of this type using .NET bindings.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenViewInfoBase (NSObjectFlag t) : base (t) {
			// Skips the init message; a subclass using this constructor initializes the native
			// object itself.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <param name="handle">Handle to the original unmanaged object.</param>
		/// <summary>Used internally to create instances of this type using .NET bindings.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenViewInfoBase (NativeHandle handle) : base (handle) {
			// Used when a native instance already exists and needs a managed wrapper; the object
			// is not reinitialized.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>A <see cref="UIKit.UIColor" /> object that specifies the background color.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual global::UIKit.UIColor BackgroundColor {
			[Export ("backgroundColor")]
			get {
				global::UIKit.UIColor ret;
				if (IsDirectBinding) {
					// A nil result from the native side becomes null here, since GetNSObject
					// returns null for a zero handle.
					ret = Runtime.GetNSObject<UIKit.UIColor> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("backgroundColor")));
				} else {
					ret = Runtime.GetNSObject<UIKit.UIColor> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("backgroundColor")));
				}
				return ret;
			}
			[Export ("setBackgroundColor:")]
			set {
				// GetNonNullHandle throws ArgumentNullException for a null color, so the
				// background color cannot be cleared through this setter.
				var nonnullhandle = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setBackgroundColor:"), nonnullhandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setBackgroundColor:"), nonnullhandle);
				}
			}
		}

		/// <summary>A <see cref="UIKit.UIFont" /> object that specifies the font used to display text.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual global::UIKit.UIFont Font {
			[Export ("font")]
			get {
				global::UIKit.UIFont ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIKit.UIFont> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("font")));
				} else {
					ret = Runtime.GetNSObject<UIKit.UIFont> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("font")));
				}
				return ret;
			}
			[Export ("setFont:")]
			set {
				// Unlike the color setters, GetHandle turns a null font into a zero handle, so
				// null is sent on as nil rather than rejected.
				var handle = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setFont:"), handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setFont:"), handle);
				}
			}
		}

		/// <summary>A <see cref="UIKit.UIColor" /> object that specifies the text color.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual global::UIKit.UIColor TextColor {
			[Export ("textColor")]
			get {
				global::UIKit.UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIKit.UIColor> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("textColor")));
				} else {
					ret = Runtime.GetNSObject<UIKit.UIColor> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("textColor")));
				}
				return ret;
			}
			[Export ("setTextColor:")]
			set {
				// As with BackgroundColor, a null text color throws before the native setter is
				// reached.
				var nonnullhandle = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setTextColor:"), nonnullhandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setTextColor:"), nonnullhandle);
				}
			}
		}

		/// <summary>A value that specifies the text decoration.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual long TextDecorations {
			[Export ("textDecorations")]
			get {
				if (IsDirectBinding) {
					// The decoration value is read and written as a raw 64-bit integer;
					// interpreting it is left to the native object.
					return Messaging.Int64_objc_msgSend (this.Handle, Selector.GetHandle ("textDecorations"));
				} else {
					return Messaging.Int64_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("textDecorations"));
				}
			}
			[Export ("setTextDecorations:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_Int64 (this.Handle, Selector.GetHandle ("setTextDecorations:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_Int64 (this.SuperHandle, Selector.GetHandle ("setTextDecorations:"), value);
				}
			}
		}
	}
}
