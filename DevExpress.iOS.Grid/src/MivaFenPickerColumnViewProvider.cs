/*
 * Wraps the native MivaFenPickerColumnViewProvider class, derived from
 * MivaFenTextColumnViewProvider. It adds a constructor that takes a picker data provider alongside
 * the field name and the cell data provider. Construction follows the same steps as the other
 * column providers: IsDirectBinding is set from the runtime type's assembly, then the initializer
 * goes to the object or its superclass and the returned handle is stored. Only constructors and
 * ClassHandle are declared, so the picker data provider cannot be read back through this type.
 */
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.Grid {
	[Foundation.RegisterAttribute ("MivaFenPickerColumnViewProvider", true)]
	public class MivaFenPickerColumnViewProvider : MivaFenTextColumnViewProvider {
		/// <summary>
		/// Native class handle for the picker-column class, looked up once and returned by
		/// ClassHandle.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("MivaFenPickerColumnViewProvider");
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
		/// <summary>
		/// NSObjectFlag.Empty keeps the base from initializing, leaving the init message to this
		/// constructor.
		/// </summary>
		[Foundation.Export ("init")]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenPickerColumnViewProvider () : base (NSObjectFlag.Empty)
		{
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
		protected MivaFenPickerColumnViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native picker-column provider by its handle without sending init.
		/// </summary>
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		protected internal MivaFenPickerColumnViewProvider (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Foundation.Export ("initWithFieldName:andDataProvider:andPickerDataProvider:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenPickerColumnViewProvider (Foundation.NSString fieldName, DevExpress.iOS.Grid.IDXGridCellDataProvider dataProvider, DevExpress.iOS.Grid.IDXGridPickerDataProvider pickerDataProvider) : base (NSObjectFlag.Empty)
		{
			// The three arguments are checked in order, fieldName first, so with several nulls the
			// exception names the earliest one. Nothing is sent to the native side until all three
			// pass.
			var native_fieldName = fieldName.GetNonNullHandle ("fieldName");
			var native_dataProvider = dataProvider.GetNonNullHandle ("dataProvider");
			var native_pickerDataProvider = pickerDataProvider.GetNonNullHandle ("pickerDataProvider");
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// Handles go out in selector order: field name, cell data provider, then picker
				// data provider.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("initWithFieldName:andDataProvider:andPickerDataProvider:"), native_fieldName, native_dataProvider, native_pickerDataProvider), "initWithFieldName:andDataProvider:andPickerDataProvider:");
			} else {
				// The superclass path is taken when a managed subclass from another assembly is
				// being built, so this class's native initializer runs instead of the subclass's
				// export.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("initWithFieldName:andDataProvider:andPickerDataProvider:"), native_fieldName, native_dataProvider, native_pickerDataProvider), "initWithFieldName:andDataProvider:andPickerDataProvider:");
			}
		}
	} /* class MivaFenPickerColumnViewProvider */
}
