/*
 * Wraps the native MivaFenImageColumnViewProvider class, so managed code can create it empty or
 * bound to a field name and an IDXGridCellDataProvider. Each constructor sets IsDirectBinding
 * first. Unless it only wraps an existing handle or skips init, it then sends the matching
 * initializer to the object or to its superclass and stores the returned handle through
 * InitializeHandle. Beyond construction, the type exposes only ClassHandle.
 */
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.Grid {
	[Foundation.RegisterAttribute ("MivaFenImageColumnViewProvider", true)]
	public class MivaFenImageColumnViewProvider : Foundation.NSObject {
		/// <summary>
		/// Native class handle, resolved by name once for this type and returned by ClassHandle.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("MivaFenImageColumnViewProvider");
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
		[Foundation.Export ("init")]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenImageColumnViewProvider () : base (NSObjectFlag.Empty)
		{
			// Decided per instance from the runtime type, so a subclass from another assembly
			// messages through SuperHandle in the branch below.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Leaves native initialization to a subclass; only IsDirectBinding is set here.
		/// </summary>
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		protected MivaFenImageColumnViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Attaches to an existing native object by its handle; no initializer is sent.
		/// </summary>
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		protected internal MivaFenImageColumnViewProvider (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Foundation.Export ("initWithFieldName:andDataProvider:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenImageColumnViewProvider (Foundation.NSString fieldName, DevExpress.iOS.Grid.IDXGridCellDataProvider dataProvider) : base (NSObjectFlag.Empty)
		{
			// Both arguments are checked before the native call. A null fieldName or dataProvider
			// throws ArgumentNullException with that parameter's name, and no native object is
			// initialized.
			var native_fieldName = fieldName.GetNonNullHandle ("fieldName");
			var native_dataProvider = dataProvider.GetNonNullHandle ("dataProvider");
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The two handles go out in selector order: field name first, then data provider.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("initWithFieldName:andDataProvider:"), native_fieldName, native_dataProvider), "initWithFieldName:andDataProvider:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("initWithFieldName:andDataProvider:"), native_fieldName, native_dataProvider), "initWithFieldName:andDataProvider:");
			}
		}
	} /* class MivaFenImageColumnViewProvider */
}
