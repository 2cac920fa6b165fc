namespace SydaNia {
	/// <summary>
	/// Configuration of the RUM feature (views, actions, URL-session tracking), handed to
	/// DDRUM.EnableWith.
	/// </summary>
	[Foundation.Register ("_TtC11SydaNia18DDRUMConfiguration", true)]
	public class DDRUMConfiguration : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDRUMConfiguration (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMConfiguration).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDRUMConfiguration (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMConfiguration).Assembly;
		}

		[Foundation.Export ("initWithApplicationID:")]
		[ObjCRuntime.DesignatedInitializer]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public DDRUMConfiguration (string applicationID) : base (Foundation.NSObjectFlag.Empty)
		{
			if (applicationID is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (applicationID));
			var nsapplicationID = CoreFoundation.CFString.CreateNative (applicationID);
			IsDirectBinding = GetType ().Assembly == typeof (DDRUMConfiguration).Assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("initWithApplicationID:"), nsapplicationID), "initWithApplicationID:");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("initWithApplicationID:"), nsapplicationID), "initWithApplicationID:");
			}
			CoreFoundation.CFString.ReleaseNative (nsapplicationID);
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual SydaNia.IDDUIKitRUMViewsPredicate UiKitViewsPredicate {
			[Foundation.Export ("uiKitViewsPredicate")]
			get {
				if (IsDirectBinding)
					return ObjCRuntime.Runtime.GetINativeObject<SydaNia.IDDUIKitRUMViewsPredicate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("uiKitViewsPredicate")), false);
				return ObjCRuntime.Runtime.GetINativeObject<SydaNia.IDDUIKitRUMViewsPredicate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("uiKitViewsPredicate")), false);
			}
			[Foundation.Export ("setUiKitViewsPredicate:")]
			set {
				// Nullable natively: null turns automatic view tracking off.
				ObjCRuntime.NativeHandle arg0 = ObjCRuntime.NativeObjectExtensions.GetHandle (value);
				if (IsDirectBinding)
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("setUiKitViewsPredicate:"), arg0);
				else
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setUiKitViewsPredicate:"), arg0);
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual SydaNia.IDDUIKitRUMActionsPredicate UiKitActionsPredicate {
			[Foundation.Export ("uiKitActionsPredicate")]
			get {
				if (IsDirectBinding)
					return ObjCRuntime.Runtime.GetINativeObject<SydaNia.IDDUIKitRUMActionsPredicate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("uiKitActionsPredicate")), false);
				return ObjCRuntime.Runtime.GetINativeObject<SydaNia.IDDUIKitRUMActionsPredicate> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("uiKitActionsPredicate")), false);
			}
			[Foundation.Export ("setUiKitActionsPredicate:")]
			set {
				// Nullable natively: null turns automatic action tracking off.
				ObjCRuntime.NativeHandle arg0 = ObjCRuntime.NativeObjectExtensions.GetHandle (value);
				if (IsDirectBinding)
					ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("setUiKitActionsPredicate:"), arg0);
				else
					ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setUiKitActionsPredicate:"), arg0);
			}
		}

		[Foundation.Export ("setURLSessionTracking:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual void SetURLSessionTracking (SydaNia.DDRUMURLSessionTracking tracking)
		{
			ObjCRuntime.NativeHandle arg0 = ObjCRuntime.NativeObjectExtensions.GetNonNullHandle (tracking, "tracking");
			if (IsDirectBinding)
				ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("setURLSessionTracking:"), arg0);
			else
				ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("setURLSessionTracking:"), arg0);
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia18DDRUMConfiguration");
	}
}
