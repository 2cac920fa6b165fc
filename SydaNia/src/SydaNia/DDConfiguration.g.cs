namespace SydaNia {
	/// <summary>
	/// The SDK's core configuration, handed to DDDatadog.InitializeWithConfiguration.
	/// </summary>
	[Foundation.Register ("_TtC11SydaNia15DDConfiguration", true)]
	public class DDConfiguration : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDConfiguration (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDConfiguration).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDConfiguration (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDConfiguration).Assembly;
		}

		[Foundation.Export ("initWithClientToken:env:")]
		[ObjCRuntime.DesignatedInitializer]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public DDConfiguration (string clientToken, string env) : base (Foundation.NSObjectFlag.Empty)
		{
			if (clientToken is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (clientToken));
			if (env is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (env));
			var nsclientToken = CoreFoundation.CFString.CreateNative (clientToken);
			var nsenv = CoreFoundation.CFString.CreateNative (env);
			IsDirectBinding = GetType ().Assembly == typeof (DDConfiguration).Assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("initWithClientToken:env:"), nsclientToken, nsenv), "initWithClientToken:env:");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("initWithClientToken:env:"), nsclientToken, nsenv), "initWithClientToken:env:");
			}
			CoreFoundation.CFString.ReleaseNative (nsclientToken);
			CoreFoundation.CFString.ReleaseNative (nsenv);
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string Service {
			[Foundation.Export ("service")]
			get {
				if (IsDirectBinding)
					return CoreFoundation.CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("service")));
				return CoreFoundation.CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("service")));
			}
			[Foundation.Export ("setService:")]
			set {
				// The service name is nullable natively; null goes over as nil.
				var nsvalue = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding)
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("setService:"), nsvalue);
				else
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setService:"), nsvalue);
				CoreFoundation.CFString.ReleaseNative (nsvalue);
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual SydaNia.DDSite Site {
			[Foundation.Export ("site")]
			get {
				if (IsDirectBinding)
					return ObjCRuntime.Runtime.GetNSObject<SydaNia.DDSite> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("site")));
				return ObjCRuntime.Runtime.GetNSObject<SydaNia.DDSite> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("site")));
			}
			[Foundation.Export ("setSite:")]
			set {
				// Sites come from class getters; a nil one is passed on as nil.
				ObjCRuntime.NativeHandle arg0 = ObjCRuntime.NativeObjectExtensions.GetHandle (value);
				if (IsDirectBinding)
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("setSite:"), arg0);
				else
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setSite:"), arg0);
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia15DDConfiguration");
	}
}
