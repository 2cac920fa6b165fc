// The classes the binding generator makes from the definitions of DXPickerEditBase in DXPickerEditBase.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using DevExpress.iOS.Core;

namespace DevExpress.iOS.Editors {
	[Register ("DXPickerEditBase", true)]
	public partial class DXPickerEditBase : DXTextEditBase {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("DXPickerEditBase");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public DXPickerEditBase () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXPickerEditBase (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXPickerEditBase (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		public static new DXPickerEditBaseAppearance Appearance => new DXPickerEditBaseAppearance (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("appearance")));

		public static new DXPickerEditBaseAppearance GetAppearance<T> () where T : DXPickerEditBase => new DXPickerEditBaseAppearance (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (Class.GetHandle (typeof (T)), Selector.GetHandle ("appearance")));

		public static new DXPickerEditBaseAppearance AppearanceWhenContainedIn (params Type [] containers) => new DXPickerEditBaseAppearance (UIAppearance.GetAppearance (class_ptr, containers));

		public static new DXPickerEditBaseAppearance GetAppearance (UITraitCollection traits) => new DXPickerEditBaseAppearance (UIAppearance.GetAppearance (class_ptr, traits));

		public static new DXPickerEditBaseAppearance GetAppearance (UITraitCollection traits, params Type [] containers) => new DXPickerEditBaseAppearance (UIAppearance.GetAppearance (class_ptr, traits, containers));

		public class DXPickerEditBaseAppearance : DXTextEditBase.DXTextEditBaseAppearance {
			protected internal DXPickerEditBaseAppearance (IntPtr handle) : base (handle) { }
		}

	}
}
