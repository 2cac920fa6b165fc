/*
 * Wraps the native MivaFenNumberColumnViewProvider class, which on the managed side derives from
 * MivaFenTextColumnViewProvider. It offers three ways to create it: empty init, wrapping an
 * existing handle, or initWithFieldName:andDataProvider:. Its own class_ptr lets ClassHandle
 * report the number-column class instead of the base type's. Each constructor recomputes
 * IsDirectBinding, which then picks the direct or superclass message path.
 */
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.Grid {
	[Foundation.RegisterAttribute ("MivaFenNumberColumnViewProvider", true)]
	public class MivaFenNumberColumnViewProvider : MivaFenTextColumnViewProvider {
		/// <summary>
		/// Native class handle for the number-column class, looked up by name once and returned by
		/// the ClassHandle override.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("MivaFenNumberColumnViewProvider");
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
		/// <summary>
		/// Passing NSObjectFlag.Empty selects the base's flag constructor, so the init message
		/// below is sent only here.
		/// </summary>
		[Foundation.Export ("init")]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenNumberColumnViewProvider () : base (NSObjectFlag.Empty)
		{
			// Recomputed from this object's runtime type, so a subclass from another assembly
			// takes the superclass branch.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Leaves native initialization to a further subclass; only IsDirectBinding is set.
		/// </summary>
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		protected MivaFenNumberColumnViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native number-column provider by handle; no initializer runs.
		/// </summary>
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		protected internal MivaFenNumberColumnViewProvider (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Null checks on both arguments throw ArgumentNullException before the object is
		/// initialized; the two values then go to initWithFieldName:andDataProvider: in that order.
		/// </summary>
		[Foundation.Export ("initWithFieldName:andDataProvider:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenNumberColumnViewProvider (Foundation.NSString fieldName, DevExpress.iOS.Grid.IDXGridCellDataProvider dataProvider) : base (NSObjectFlag.Empty)
		{
			var native_fieldName = fieldName.GetNonNullHandle ("fieldName");
			var native_dataProvider = dataProvider.GetNonNullHandle ("dataProvider");
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("initWithFieldName:andDataProvider:"), native_fieldName, native_dataProvider), "initWithFieldName:andDataProvider:");
			} else {
				// Messaging SuperHandle reaches this class's native initializer rather than one
				// exported by a managed subclass.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("initWithFieldName:andDataProvider:"), native_fieldName, native_dataProvider), "initWithFieldName:andDataProvider:");
			}
		}
	} /* class MivaFenNumberColumnViewProvider */
}
