/*
 * Wraps an instance of the native Objective-C class registered as MivaFenHeaderViewProvider, so
 * managed code can create one, either empty or from a MivaFenHeaderViewInfo, and read that view
 * info back through ViewInfo. Every constructor first sets IsDirectBinding. The constructors and
 * the getter then use it to choose between messaging the object itself and messaging its
 * superclass. The native object comes from sending init or initWithViewInfo: and storing the
 * returned handle. The handle constructor instead wraps a native object that already exists and
 * sends nothing.
 */
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.Grid {
	[Foundation.RegisterAttribute ("MivaFenHeaderViewProvider", true)]
	public class MivaFenHeaderViewProvider : Foundation.NSObject {
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("MivaFenHeaderViewProvider");
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
		[Foundation.Export ("init")]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenHeaderViewProvider () : base (NSObjectFlag.Empty)
		{
			// True only when the object's runtime type sits in the assembly named by
			// ApiDefinition.Messaging.this_assembly; a managed subclass declared elsewhere gets
			// false and takes the superclass branch.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				// Sending to SuperHandle reaches this class's native init rather than an init
				// exported by a managed subclass, which would otherwise be called back into.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Lets a subclass skip the native init here and create the native object itself; this
		/// constructor only sets IsDirectBinding.
		/// </summary>
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		protected MivaFenHeaderViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, such as one handed back from a native call,
		/// without sending any init message.
		/// </summary>
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		protected internal MivaFenHeaderViewProvider (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Foundation.Export ("initWithViewInfo:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenHeaderViewProvider (DevExpress.iOS.Grid.MivaFenHeaderViewInfo viewInfo) : base (NSObjectFlag.Empty)
		{
			// Throws ArgumentNullException naming viewInfo when it is null, before any native
			// message is sent.
			var native_viewInfo = viewInfo.GetNonNullHandle ("viewInfo");
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("initWithViewInfo:"), native_viewInfo), "initWithViewInfo:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("initWithViewInfo:"), native_viewInfo), "initWithViewInfo:");
			}
		}

		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual unsafe MivaFenHeaderViewInfo ViewInfo {
			[Foundation.Export ("viewInfo")]
			get {
				global::DevExpress.iOS.Grid.MivaFenHeaderViewInfo ret;
				if (IsDirectBinding) {
					// Returns the managed wrapper already tied to the returned handle, or makes
					// one; a nil result from the native side gives null.
					ret = Runtime.GetNSObject<global::DevExpress.iOS.Grid.MivaFenHeaderViewInfo> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("viewInfo")));
				} else {
					ret = Runtime.GetNSObject<global::DevExpress.iOS.Grid.MivaFenHeaderViewInfo> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("viewInfo")));
				}
				return ret;
			}
		}
	} /* class MivaFenHeaderViewProvider */
}
