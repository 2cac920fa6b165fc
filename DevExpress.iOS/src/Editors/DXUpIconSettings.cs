/*
 * Exposes the native DXUpIconSettings class, a subclass of DXIconSettings, to managed code. Its
 * native class handle is looked up once and returned through ClassHandle. Each constructor decides
 * between direct and super dispatch by checking whether the object's runtime type belongs to the
 * binding assembly.
 */
using Foundation;
using ObjCRuntime;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
namespace DevExpress.iOS.Editors {
	[Register("DXUpIconSettings", true)]
	public class DXUpIconSettings : DXIconSettings {
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle("DXUpIconSettings");
		public override NativeHandle ClassHandle { get { return class_ptr; } }
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DXUpIconSettings() : base(NSObjectFlag.Empty) {
			// This is true only for this exact type or another type in the binding assembly; a
			// subclass declared in another assembly gets false.
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// On a direct binding, init is sent to the object's own handle.
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
			} else {
				// A foreign subclass needs init to run on the native superclass, so it is sent
				// through objc_msgSendSuper.
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
			}
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXUpIconSettings(NSObjectFlag t) : base(t) {
			// This constructor only records the dispatch mode and leaves native initialization to
			// the caller.
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXUpIconSettings(NativeHandle handle) : base(handle) {
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}
	}
}
