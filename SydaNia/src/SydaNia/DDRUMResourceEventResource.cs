/*
 * Exposes a native object's resource fields to C# as read-only properties, with a setter only on
 * Url. Each getter sends the property's selector to the native object and converts the reply.
 * Object replies become managed wrappers through Runtime.GetNSObject, text replies become managed
 * strings through CFString.FromHandle, and integer replies are cast to enums. The constructors set
 * IsDirectBinding, and every getter checks it to choose between objc_msgSend on Handle and
 * objc_msgSendSuper on SuperHandle. Several properties return the nested wrapper types defined
 * alongside this class, such as Connect, Dns and Download.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace SydaNia {
	/// <summary>
	/// The Register name must match a class the native runtime knows; the true flag marks this type
	/// as a wrapper over an existing native class rather than one the runtime should create.
	/// </summary>
	[Register ("_TtC11SydaNia26DDRUMResourceEventResource", true)]
	public unsafe class DDRUMResourceEventResource : NSObject {
		/// <summary>
		/// Looked up once, when the type is first used, from the same name as the Register
		/// attribute; if the two names ever differ, ClassHandle points at a different native class
		/// from the one registered.
		/// </summary>
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia26DDRUMResourceEventResource");

		/// <summary>
		/// The runtime reads this to learn which native class the wrapper stands for, so it returns
		/// the cached pointer instead of looking the name up again.
		/// </summary>
		public override NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Lets a derived type chain to NSObject without creating a native instance here; the
		/// derived type is then responsible for providing the handle.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDRUMResourceEventResource (NSObjectFlag t) : base (t)
		{
			// True only when the instance's runtime type is declared in the binding assembly
			// itself; a managed subclass from another assembly gets false, so the getters send to
			// SuperHandle and reach the native implementation instead of coming back into an
			// overriding member.
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists; Runtime.GetNSObject goes through this path
		/// when it has to create a managed wrapper for a returned handle.
		/// </summary>
		[BindingImpl (BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDRUMResourceEventResource (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Runtime.GetNSObject reuses the managed wrapper already bound to the returned handle, or
		/// creates one, and a nil reply gives null, so callers must check for null before reading
		/// the child's timings.
		/// </summary>
		[Export ("connect", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DDRUMResourceEventResourceConnect Connect {
			get {
				// Direct path: the selector goes straight to this object's own native
				// implementation.
				if (IsDirectBinding) {
					return (DDRUMResourceEventResourceConnect) Runtime.GetNSObject<DDRUMResourceEventResourceConnect>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("connect")));
				} else {
					// Subclass path: objc_msgSendSuper on SuperHandle starts the method lookup at
					// the native superclass, so a managed override of Connect that calls base does
					// not recurse into itself.
					return (DDRUMResourceEventResourceConnect) Runtime.GetNSObject<DDRUMResourceEventResourceConnect>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("connect")));
				}
			}
		}

		/// <summary>
		/// The size comes back as an NSNumber object rather than a raw integer, so a nil reply
		/// becomes null and a missing value can be told apart from a real zero.
		/// </summary>
		[Export ("decodedBodySize", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSNumber DecodedBodySize {
			get {
				if (IsDirectBinding) {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("decodedBodySize")));
				} else {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("decodedBodySize")));
				}
			}
		}

		[Export ("dns", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DDRUMResourceEventResourceDNS Dns {
			get {
				if (IsDirectBinding) {
					return (DDRUMResourceEventResourceDNS) Runtime.GetNSObject<DDRUMResourceEventResourceDNS>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("dns")));
				} else {
					return (DDRUMResourceEventResourceDNS) Runtime.GetNSObject<DDRUMResourceEventResourceDNS>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("dns")));
				}
			}
		}

		[Export ("download", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DDRUMResourceEventResourceDownload Download {
			get {
				if (IsDirectBinding) {
					return (DDRUMResourceEventResourceDownload) Runtime.GetNSObject<DDRUMResourceEventResourceDownload>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("download")));
				} else {
					return (DDRUMResourceEventResourceDownload) Runtime.GetNSObject<DDRUMResourceEventResourceDownload>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("download")));
				}
			}
		}

		[Export ("duration", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSNumber Duration {
			get {
				if (IsDirectBinding) {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("duration")));
				} else {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("duration")));
				}
			}
		}

		[Export ("encodedBodySize", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSNumber EncodedBodySize {
			get {
				if (IsDirectBinding) {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("encodedBodySize")));
				} else {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("encodedBodySize")));
				}
			}
		}

		[Export ("firstByte", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DDRUMResourceEventResourceFirstByte FirstByte {
			get {
				if (IsDirectBinding) {
					return (DDRUMResourceEventResourceFirstByte) Runtime.GetNSObject<DDRUMResourceEventResourceFirstByte>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("firstByte")));
				} else {
					return (DDRUMResourceEventResourceFirstByte) Runtime.GetNSObject<DDRUMResourceEventResourceFirstByte>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("firstByte")));
				}
			}
		}

		[Export ("graphql", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DDRUMResourceEventResourceGraphql Graphql {
			get {
				if (IsDirectBinding) {
					return (DDRUMResourceEventResourceGraphql) Runtime.GetNSObject<DDRUMResourceEventResourceGraphql>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("graphql")));
				} else {
					return (DDRUMResourceEventResourceGraphql) Runtime.GetNSObject<DDRUMResourceEventResourceGraphql>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("graphql")));
				}
			}
		}

		/// <summary>
		/// CFString.FromHandle copies the native text into a new managed string; a nil reply gives
		/// null rather than an empty string.
		/// </summary>
		[Export ("id")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual string Id {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("id")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("id")));
				}
			}
		}

		/// <summary>
		/// The reply is read as a pointer-sized integer, widened to long and cast to the enum with
		/// no range check, so a native value of, say, 7 with no matching member still comes back as
		/// an enum holding 7.
		/// </summary>
		[Export ("method")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DDRUMResourceEventResourceRUMMethod Method {
			get {
				if (IsDirectBinding) {
					return (DDRUMResourceEventResourceRUMMethod) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("method"));
				} else {
					return (DDRUMResourceEventResourceRUMMethod) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("method"));
				}
			}
		}

		[Export ("provider", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DDRUMResourceEventResourceProvider Provider {
			get {
				if (IsDirectBinding) {
					return (DDRUMResourceEventResourceProvider) Runtime.GetNSObject<DDRUMResourceEventResourceProvider>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("provider")));
				} else {
					return (DDRUMResourceEventResourceProvider) Runtime.GetNSObject<DDRUMResourceEventResourceProvider>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("provider")));
				}
			}
		}

		[Export ("redirect", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DDRUMResourceEventResourceRedirect Redirect {
			get {
				if (IsDirectBinding) {
					return (DDRUMResourceEventResourceRedirect) Runtime.GetNSObject<DDRUMResourceEventResourceRedirect>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("redirect")));
				} else {
					return (DDRUMResourceEventResourceRedirect) Runtime.GetNSObject<DDRUMResourceEventResourceRedirect>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("redirect")));
				}
			}
		}

		/// <summary>
		/// Decoded the same way as Method, by an unchecked integer cast, so this value can also
		/// fall outside the enum's named members.
		/// </summary>
		[Export ("renderBlockingStatus")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DDRUMResourceEventResourceRenderBlockingStatus RenderBlockingStatus {
			get {
				if (IsDirectBinding) {
					return (DDRUMResourceEventResourceRenderBlockingStatus) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("renderBlockingStatus"));
				} else {
					return (DDRUMResourceEventResourceRenderBlockingStatus) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("renderBlockingStatus"));
				}
			}
		}

		/// <summary>
		/// Same NSNumber path as the other sizes; read it through the NSNumber accessors only after
		/// checking for null.
		/// </summary>
		[Export ("size", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSNumber Size {
			get {
				if (IsDirectBinding) {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("size")));
				} else {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("size")));
				}
			}
		}

		[Export ("ssl", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DDRUMResourceEventResourceSSL Ssl {
			get {
				if (IsDirectBinding) {
					return (DDRUMResourceEventResourceSSL) Runtime.GetNSObject<DDRUMResourceEventResourceSSL>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("ssl")));
				} else {
					return (DDRUMResourceEventResourceSSL) Runtime.GetNSObject<DDRUMResourceEventResourceSSL>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("ssl")));
				}
			}
		}

		[Export ("statusCode", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSNumber StatusCode {
			get {
				if (IsDirectBinding) {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("statusCode")));
				} else {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("statusCode")));
				}
			}
		}

		[Export ("transferSize", ArgumentSemantic.Assign)]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual NSNumber TransferSize {
			get {
				if (IsDirectBinding) {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("transferSize")));
				} else {
					return (NSNumber) Runtime.GetNSObject<NSNumber>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("transferSize")));
				}
			}
		}

		/// <summary>
		/// The C# name Type hides object.GetType only by name, not by signature; the value is
		/// decoded by the same unchecked cast as Method.
		/// </summary>
		[Export ("type")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual DDRUMResourceEventResourceResourceType Type {
			get {
				if (IsDirectBinding) {
					return (DDRUMResourceEventResourceResourceType) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("type"));
				} else {
					return (DDRUMResourceEventResourceResourceType) (long) ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("type"));
				}
			}
		}

		/// <summary>
		/// The getter reads the native string through the same copy-to-managed path as Id.
		/// </summary>
		[Export ("url")]
		[BindingImpl (BindingImplOptions.Optimizable)]
		public virtual string Url {
			get {
				if (IsDirectBinding) {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("url")));
				} else {
					return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("url")));
				}
			}
			[Export ("setUrl:")]
			set {
				// Null is rejected before any native string is created, so nothing is sent and
				// nothing needs releasing.
				if (value == null)
					throw new ArgumentNullException ("value");
				// Creates a native string that this setter owns and must release once the send
				// returns.
				var nativevalue = CFString.CreateNative (value);
				if (IsDirectBinding) {
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setUrl:"), nativevalue);
				} else {
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setUrl:"), nativevalue);
				}
				// This release undoes CreateNative; if the native object keeps the URL, it must
				// hold its own reference, because the one created here is dropped at this point.
				CFString.ReleaseNative (nativevalue);
			}
		}
	}
}
