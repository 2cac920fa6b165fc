namespace SydaNia {
	/// <summary>
	/// Configuration of the Logs feature, handed to DDLogs.EnableWith.
	/// </summary>
	[Foundation.Register ("_TtC11SydaNia19DDLogsConfiguration", true)]
	public class DDLogsConfiguration : Foundation.NSObject {

		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[Foundation.Export ("init")]
		public DDLogsConfiguration () : base (Foundation.NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDLogsConfiguration).Assembly;
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DDLogsConfiguration (Foundation.NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDLogsConfiguration).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DDLogsConfiguration (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (DDLogsConfiguration).Assembly;
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("_TtC11SydaNia19DDLogsConfiguration");
	}
}
