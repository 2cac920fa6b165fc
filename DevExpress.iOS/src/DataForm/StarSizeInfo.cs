/*
 * Wraps a native object that describes the size of one row or column in a star grid: two flags,
 * IsAuto and IsStar, and three doubles, Value, MinValue and MaxValue. Every property getter and
 * setter sends its own message to the native object, so no values are cached in managed code and
 * each access is a native round trip. The constructors record whether the runtime type is this
 * class itself or a subclass from another assembly, which decides whether messages go to Handle or
 * to the native superclass through SuperHandle.
 */
using System.ComponentModel;
using System.Runtime.Versioning;

using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.DataForm {
	/// <summary>
	///    
	///      <para>This class allows you to specify the size of a column or a row in a star grid layout.</para>
	///    
	/// </summary>
	[Register("StarSizeInfo", true)]
	public class StarSizeInfo : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("StarSizeInfo");
		public override NativeHandle ClassHandle { get { return class_ptr; } }
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public StarSizeInfo () : base (NSObjectFlag.Empty)
		{
			// Passing NSObjectFlag.Empty leaves init to this constructor; the reply from init
			// becomes the handle that all later property calls are sent to.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected StarSizeInfo (NSObjectFlag t) : base (t)
		{
			// For subclasses that perform their own native initialization; it only records the
			// binding mode.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal StarSizeInfo (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsAuto {
			[Export ("isAuto")]
			get {
				byte ret;
				if (IsDirectBinding) {
					// The byte reply is converted to bool, so any nonzero value reads as true.
					ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isAuto"));
				} else {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isAuto"));
				}
				return ret != 0;
			}
			[Export ("setIsAuto:")]
			set {
				if (IsDirectBinding) {
					// The two flags are separate native properties. Setting IsAuto here does not
					// change IsStar in managed code, and the native side decides how the two
					// combine.
					global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setIsAuto:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setIsAuto:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsStar {
			[Export ("isStar")]
			get {
				byte ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isStar"));
				} else {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isStar"));
				}
				return ret != 0;
			}
			[Export ("setIsStar:")]
			set {
				if (IsDirectBinding) {
					// Sent as 1 or 0; a getter called right after a setter asks the native object
					// again rather than returning the value just passed.
					global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setIsStar:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setIsStar:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double MaxValue {
			[Export ("maxValue")]
			get {
				if (IsDirectBinding) {
					// The double is returned by the native getter as is, with no conversion or
					// default applied.
					return global::ApiDefinition.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("maxValue"));
				} else {
					return global::ApiDefinition.Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("maxValue"));
				}
			}
			[Export ("setMaxValue:")]
			set {
				if (IsDirectBinding) {
					// No range check is made here: any double, including NaN, negative values or a
					// value below MinValue, is forwarded unchanged to setMaxValue:.
					global::ApiDefinition.Messaging.void_objc_msgSend_Double (this.Handle, Selector.GetHandle ("setMaxValue:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, Selector.GetHandle ("setMaxValue:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double MinValue {
			[Export ("minValue")]
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("minValue"));
				} else {
					return global::ApiDefinition.Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("minValue"));
				}
			}
			[Export ("setMinValue:")]
			set {
				if (IsDirectBinding) {
					// MinValue and MaxValue are set independently; this wrapper does not check
					// that the minimum stays at or below the maximum.
					global::ApiDefinition.Messaging.void_objc_msgSend_Double (this.Handle, Selector.GetHandle ("setMinValue:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, Selector.GetHandle ("setMinValue:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double Value {
			[Export ("value")]
			get {
				if (IsDirectBinding) {
					// Reads the size value itself; whether it is taken as a star weight or a fixed
					// size depends on the native side and the flags.
					return global::ApiDefinition.Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("value"));
				} else {
					return global::ApiDefinition.Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("value"));
				}
			}
			[Export ("setValue:")]
			set {
				if (IsDirectBinding) {
					// Forwarded as is to setValue:, with the same lack of range checks as MinValue
					// and MaxValue.
					global::ApiDefinition.Messaging.void_objc_msgSend_Double (this.Handle, Selector.GetHandle ("setValue:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, Selector.GetHandle ("setValue:"), value);
				}
			}
		}

	}
}
