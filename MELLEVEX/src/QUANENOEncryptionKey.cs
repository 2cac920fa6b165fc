/*
 * Exposes the native QUANENOEncryptionKey Objective-C class to C# by forwarding each constructor,
 * method and property to the matching selector through objc_msgSend. Every instance member checks
 * IsDirectBinding, set in each constructor, to choose between messaging the object itself and
 * messaging its superclass. The static class_ptr handle supplies the class for ClassHandle and for
 * the static CreateKey factory. Arguments go out as native handles, object results come back
 * through Runtime.GetNSObject, and string results are read with CFString.FromHandle. Nothing is
 * cached on the managed side, so each property read crosses into native code again.
 */
using ObjCRuntime;
using Foundation;
using System.ComponentModel;
using CoreFoundation;
using ApiDefinitions;

namespace MELLEVEX {
	/// <summary>
	/// Binds the native QUANENOEncryptionKey class, which holds a key and an initialization
	/// vector, encrypts and decrypts NSData with them, and can be archived and copied.
	/// </summary>
	[Register ("QUANENOEncryptionKey", true)]
	public unsafe class QUANENOEncryptionKey : NSObject, INSCoding, INSCopying {
		/// <summary>
		/// Returns the class handle looked up once by name in class_ptr, which tells the runtime
		/// which native class backs this managed type.
		/// </summary>
		public override NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}
		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public QUANENOEncryptionKey () : base (NSObjectFlag.Empty)
		{
			// IsDirectBinding is true only when the runtime type is in the same assembly as
			// Messaging, meaning it is this class and not a subclass defined elsewhere. A subclass
			// calls the superclass implementation instead, so that a managed override of the same
			// selector does not receive the message again and recurse.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// InitializeHandle adopts the pointer that init returns, which under Objective-C
				// init rules may differ from the allocated one. The selector name is passed along
				// with it so that a failed init can be reported.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public QUANENOEncryptionKey (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		/// <summary>
		/// Creates the managed wrapper without sending any init message, so the native handle is
		/// left for the derived constructor to set up.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected QUANENOEncryptionKey (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists. This is the path Runtime.GetNSObject takes
		/// when it builds wrappers for results such as those of CreateKey and Copy.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal QUANENOEncryptionKey (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("initWithData:initializationVector:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public QUANENOEncryptionKey (NSData keyData, NSData iv) : base (NSObjectFlag.Empty)
		{
			// A null keyData is rejected with an argument exception that names the parameter. Both
			// handles are read before any native message is sent.
			NativeHandle a = keyData.GetNonNullHandle ("keyData");
			NativeHandle b = iv.GetHandle ();
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("initWithData:initializationVector:"), a, b), "initWithData:initializationVector:");
			} else {
				InitializeHandle (Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithData:initializationVector:"), a, b), "initWithData:initializationVector:");
			}
		}
		[Export ("copyWithZone:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Preserve (Conditional = true)]
		public virtual NSObject Copy (NSZone zone)
		{
			// The zone is only validated on this line. Its Handle is then passed to copyWithZone:,
			// and Runtime.GetNSObject wraps the result as a plain NSObject, reusing any existing
			// wrapper for that handle.
			zone.GetNonNullHandle ("zone");
			if (IsDirectBinding) {
				return Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("copyWithZone:"), zone.Handle))!;
			} else {
				return Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("copyWithZone:"), zone.Handle))!;
			}
		}

		[Export ("createKey")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public static QUANENOEncryptionKey CreateKey ()
		{
			// This static factory is sent to the class object through class_ptr, so no
			// IsDirectBinding choice applies. The returned handle is wrapped as a
			// QUANENOEncryptionKey.
			return Runtime.GetNSObject<QUANENOEncryptionKey> (Messaging.NativeHandle_objc_msgSend (class_ptr, Selector.GetHandle ("createKey")))!;
		}

		[Export ("decryptData:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSData DecryptData (NSData dataToDecrypt)
		{
			// Both the input and the result are NSData. The transform itself, and the key and IV
			// it uses, live entirely in the native object.
			NativeHandle a = dataToDecrypt.GetNonNullHandle ("dataToDecrypt");
			if (IsDirectBinding) {
				return Runtime.GetNSObject<NSData> (Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("decryptData:"), a))!;
			} else {
				return Runtime.GetNSObject<NSData> (Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("decryptData:"), a))!;
			}
		}

		[Export ("encodeWithCoder:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Preserve (Conditional = true)]
		public virtual void EncodeTo (NSCoder encoder)
		{
			// Writes the object's state into the coder that initWithCoder: later reads back from.
			NativeHandle a = encoder.GetNonNullHandle ("encoder");
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("encodeWithCoder:"), a);
			} else {
				Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("encodeWithCoder:"), a);
			}
		}

		[Export ("encryptData:")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSData EncryptData (NSData dataToEncrypt)
		{
			NativeHandle a = dataToEncrypt.GetNonNullHandle ("dataToEncrypt");
			if (IsDirectBinding) {
				// The null-forgiving operator only silences nullability warnings. If the native
				// call returns nil, null is handed back to the caller unchanged.
				return Runtime.GetNSObject<NSData> (Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("encryptData:"), a))!;
			} else {
				return Runtime.GetNSObject<NSData> (Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("encryptData:"), a))!;
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSData InitializationVector {
			// ArgumentSemantic.Copy declares copy semantics for the native property, matching the
			// setter below.
			[Export ("initializationVector", ArgumentSemantic.Copy)]
			get {
				NSData retval;
				if (IsDirectBinding) {
					retval = Runtime.GetNSObject<NSData> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("initializationVector")))!;
				} else {
					retval = Runtime.GetNSObject<NSData> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("initializationVector")))!;
				}
				return retval;
			}
			[Export ("setInitializationVector:", ArgumentSemantic.Copy)]
			set {
				// Assigning null throws an argument exception named value before any message is
				// sent.
				NativeHandle a = value.GetNonNullHandle ("value");
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setInitializationVector:"), a);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setInitializationVector:"), a);
				}
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual string InitializationVectorAsString {
			[Export ("initializationVectorAsString")]
			get {
				if (IsDirectBinding) {
					// The text form of the IV is produced natively, and CFString.FromHandle
					// converts it into a managed string.
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("initializationVectorAsString")))!;
				} else {
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("initializationVectorAsString")))!;
				}
			}
		}
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSData Key {
			[Export ("key", ArgumentSemantic.Copy)]
			get {
				NSData retval;
				if (IsDirectBinding) {
					retval = Runtime.GetNSObject<NSData> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("key")))!;
				} else {
					retval = Runtime.GetNSObject<NSData> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("key")))!;
				}
				return retval;
			}
			// Stores the key through setKey:, declared with copy semantics like the IV setter.
			[Export ("setKey:", ArgumentSemantic.Copy)]
			set {
				NativeHandle a = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setKey:"), a);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setKey:"), a);
				}
			}
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual string KeyAsString {
			[Export ("keyAsString")]
			get {
				if (IsDirectBinding) {
					// Like InitializationVectorAsString, the text form of the key comes from
					// native code.
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("keyAsString")))!;
				} else {
					return CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("keyAsString")))!;
				}
			}
		}
		/// <summary>
		/// Resolved once, when the type is first initialized, by looking up the registered native
		/// class name. Both ClassHandle and CreateKey depend on it.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("QUANENOEncryptionKey");
	}
}
