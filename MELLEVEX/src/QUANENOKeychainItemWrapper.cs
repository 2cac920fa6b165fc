/*
 * Forwards calls to the native QUANENOKeychainItemWrapper class, whose instances are obtained from
 * the static Item factory by identifier and account. A value is written with SetValueData or
 * SetValueString, each returning the native int result, and read back through ValueData or
 * ValueString; KeychainErrorCodeString converts an int code to text. Instance calls choose between
 * self and superclass messaging through IsDirectBinding, while static calls go directly to
 * class_ptr. Managed strings are turned into temporary native strings for each call and released
 * after it returns.
 */
using ObjCRuntime;
using Foundation;
using System;
using System.ComponentModel;
using CoreFoundation;
using ApiDefinitions;

namespace MELLEVEX {
	[Register ("QUANENOKeychainItemWrapper", true)]
	public unsafe class QUANENOKeychainItemWrapper : NSObject {
		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}
		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public QUANENOKeychainItemWrapper () : base (NSObjectFlag.Empty)
		{
			// Only the exact type from this assembly messages itself. Subclasses go through the
			// superclass so that their own overrides are not re-entered.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected QUANENOKeychainItemWrapper (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal QUANENOKeychainItemWrapper (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("itemWithIdentifier:account:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public static QUANENOKeychainItemWrapper Item (string identifier, string account)
		{
			// Both strings become native copies that must be released. The result is wrapped
			// before the release calls, so the native method has finished with the strings by
			// then.
			NativeHandle a = CFString.CreateNative (identifier);
			NativeHandle b = CFString.CreateNative (account);
			QUANENOKeychainItemWrapper retval = Runtime.GetNSObject<QUANENOKeychainItemWrapper> (Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (class_ptr, Selector.GetHandle ("itemWithIdentifier:account:"), a, b))!;
			CFString.ReleaseNative (a);
			CFString.ReleaseNative (b);
			return retval;
		}
		[Export ("keychainErrorCodeString:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public static string KeychainErrorCodeString (int errorCode)
		{
			// The error code is passed as a plain int with no instance needed, and the native
			// string result is converted to managed form.
			return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend_int (class_ptr, Selector.GetHandle ("keychainErrorCodeString:"), errorCode))!;
		}

		[Export ("resetKeychainItem")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual bool ResetKeychainItem ()
		{
			// A native BOOL arrives as a byte, and any nonzero value counts as true: 1 gives true
			// and 0 gives false.
			byte ret;
			if (IsDirectBinding) {
				ret = Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("resetKeychainItem"));
			} else {
				ret = Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("resetKeychainItem"));
			}
			return ret != 0;
		}

		[Export ("setValueData:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual int SetValueData (NSData data)
		{
			// Returns whatever int setValueData: yields, with no checking on the managed side.
			NativeHandle a = data.GetHandle ();
			if (IsDirectBinding) {
				return Messaging.int_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setValueData:"), a);
			} else {
				return Messaging.int_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setValueData:"), a);
			}
		}

		[Export ("setValueString:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual int SetValueString (string value)
		{
			NativeHandle a = CFString.CreateNative (value);
			int retval;
			if (IsDirectBinding) {
				retval = Messaging.int_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setValueString:"), a);
			} else {
				retval = Messaging.int_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setValueString:"), a);
			}
			// The temporary native string is released only after the message returns, so the
			// native side can still read it during the call.
			CFString.ReleaseNative (a);
			return retval;
		}

		[Export ("updateKeychainAccessibleAttribute:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public static bool UpdateKeychainAccessibleAttribute (nint accessibleAttributeToUpdate)
		{
			// The nint goes through the pointer-sized IntPtr overload, so it keeps its full width
			// on both 32-bit and 64-bit targets. The BOOL byte is then compared with zero.
			return Messaging.bool_objc_msgSend_IntPtr (class_ptr, Selector.GetHandle ("updateKeychainAccessibleAttribute:"), accessibleAttributeToUpdate) != 0;
		}
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSData ValueData {
			[Export ("valueData")]
			get {
				NSData retval;
				if (IsDirectBinding) {
					// Each read asks the native object again, and no value is kept in managed
					// code.
					retval = Runtime.GetNSObject<NSData> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("valueData")))!;
				} else {
					retval = Runtime.GetNSObject<NSData> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("valueData")))!;
				}
				return retval;
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual string ValueString {
			[Export ("valueString")]
			get {
				if (IsDirectBinding) {
					// The native string is converted on every access, so repeated reads return
					// separate managed strings.
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("valueString")))!;
				} else {
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("valueString")))!;
				}
			}
		}
		/// <summary>
		/// Looked up once by class name and shared by ClassHandle and the three static methods.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("QUANENOKeychainItemWrapper");
	}
}
