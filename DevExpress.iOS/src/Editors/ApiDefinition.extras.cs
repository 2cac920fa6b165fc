/*
 * Binds the native DXDefaultIconSettings class to a managed subclass of DXIconSettings, so managed
 * code can create new instances or wrap existing ones. The public constructor sends init either
 * directly or through the superclass, depending on which assembly the runtime type comes from, and
 * the cached class handle tells the runtime which native class this type maps to.
 */
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	[Register("DXDefaultIconSettings", true)]
	public class DXDefaultIconSettings : DXIconSettings {
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DXDefaultIconSettings() : base(NSObjectFlag.Empty) {
			// True for this class and any subclass defined in the binding assembly. A subclass
			// from another assembly gets false, so init is sent through the superclass.
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding)
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("init")), "init");
			else
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXDefaultIconSettings(NSObjectFlag t) : base(t) {
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXDefaultIconSettings(NativeHandle handle) : base(handle) {
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Looked up by class name once per type and returned by ClassHandle.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle("DXDefaultIconSettings");
	}
}
