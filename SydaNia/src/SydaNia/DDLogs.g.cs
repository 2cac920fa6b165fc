namespace SydaNia {
	/// <summary>
	/// The Logs feature; EnableWith is a class method that starts it.
	/// </summary>
	[Foundation.Register ("_TtC11SydaNia6DDLogs", true)]
	public class DDLogs : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDLogs (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDLogs).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDLogs (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDLogs).Assembly;
		}

		[Foundation.Export ("enableWith:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		public static void EnableWith (SydaNia.DDLogsConfiguration configuration)
		{
			ObjCRuntime.NativeHandle arg0 = ObjCRuntime.NativeObjectExtensions.GetNonNullHandle (configuration, "configuration");
			ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (class_ptr, ObjCRuntime.Selector.GetHandle ("enableWith:"), arg0);
		}
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia6DDLogs");
	}
}
