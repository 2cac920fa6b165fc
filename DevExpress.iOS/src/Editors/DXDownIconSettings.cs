/*
 * Binds three native icon settings classes as managed subclasses of DXIconSettings that share one
 * construction pattern. Each class caches its native class handle in a static field, looked up by
 * name once per type. ClassHandle returns that handle so the runtime maps the managed type to the
 * right native class. The public constructor skips native initialization in the base and then
 * sends init itself. The other two constructors only record whether the binding is direct.
 */
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	[Register("DXDownIconSettings", true)]
	public class DXDownIconSettings : DXIconSettings {
		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DXDownIconSettings() : base(NSObjectFlag.Empty) {
			// True when the object's runtime type is defined in the binding assembly; a subclass
			// from another assembly gets false.
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
			// Direct bindings send init to Handle. Otherwise init goes to SuperHandle, so lookup
			// starts at the native superclass instead of the subclass's registered native class.
			if (IsDirectBinding)
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("init")), "init");
			else
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
		}

		/// <summary>
		/// For subclasses that perform native initialization themselves; nothing is sent here.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXDownIconSettings(NSObjectFlag t) : base(t) {
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native instance the runtime already holds; no init is sent.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXDownIconSettings(NativeHandle handle) : base(handle) {
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Resolved once per type when the class is first used.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle("DXDownIconSettings");
	}

	/// <summary>
	/// Same pattern as DXDownIconSettings, bound to the native DXDropdownIconSettings class.
	/// </summary>
	[Register("DXDropdownIconSettings", true)]
	public class DXDropdownIconSettings : DXIconSettings {
		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DXDropdownIconSettings() : base(NSObjectFlag.Empty) {
			// Same direct-binding test: a subclass from another assembly makes this false and
			// routes init through the superclass.
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding)
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("init")), "init");
			else
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXDropdownIconSettings(NSObjectFlag t) : base(t) {
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXDropdownIconSettings(NativeHandle handle) : base(handle) {
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle("DXDropdownIconSettings");
	}

	/// <summary>
	/// Same pattern again, bound to the native DXErrorIconSettings class.
	/// </summary>
	[Register("DXErrorIconSettings", true)]
	public class DXErrorIconSettings : DXIconSettings {
		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DXErrorIconSettings() : base(NSObjectFlag.Empty) {
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding)
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("init")), "init");
			else
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXErrorIconSettings(NSObjectFlag t) : base(t) {
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXErrorIconSettings(NativeHandle handle) : base(handle) {
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Looked up by name once and returned by ClassHandle for every instance of this type.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle("DXErrorIconSettings");
	}
}
