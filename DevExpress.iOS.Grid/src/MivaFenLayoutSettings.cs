/*
 * Bundles two arrays of MivaFenLayoutItem, one for columns and one for rows, into a native
 * MivaFenLayoutSettings object and reads them back. The array constructor copies each managed
 * array into a temporary NSArray, passes both to initWithColumnSettings:andRowSettings:, and then
 * disposes the temporaries. The ColumnSettings and RowSettings getters ask the native object on
 * each read and turn the returned array into a new managed array. IsDirectBinding is set in every
 * constructor and decides whether those messages go to the object or to its superclass.
 */
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.Grid {
	[Foundation.RegisterAttribute ("MivaFenLayoutSettings", true)]
	public class MivaFenLayoutSettings : Foundation.NSObject {
		/// <summary>
		/// Native class handle, resolved by name once for this type and returned by ClassHandle.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("MivaFenLayoutSettings");
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
		[Foundation.Export ("init")]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenLayoutSettings () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Leaves native initialization to a subclass; only IsDirectBinding is set.
		/// </summary>
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		protected MivaFenLayoutSettings (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native settings object by handle without sending init.
		/// </summary>
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Advanced)]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		protected internal MivaFenLayoutSettings (ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Both arrays must be non-null, but empty arrays are accepted. For example, three column
		/// items and an empty row array produce native arrays of 3 and 0 elements.
		/// </summary>
		[Foundation.Export ("initWithColumnSettings:andRowSettings:")]
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public MivaFenLayoutSettings (DevExpress.iOS.Grid.MivaFenLayoutItem [] columnSettings, DevExpress.iOS.Grid.MivaFenLayoutItem [] rowSettings) : base (NSObjectFlag.Empty)
		{
			// Both null checks run before any NSArray is built, so a null argument throws without
			// creating native arrays or initializing the object.
			if (columnSettings is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (columnSettings));
			if (rowSettings is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (rowSettings));
			// Each temporary NSArray keeps the items in the managed array's order; only its handle
			// is handed to the native initializer.
			var nsa_columnSettings = NSArray.FromNSObjects (columnSettings);
			var nsa_rowSettings = NSArray.FromNSObjects (rowSettings);
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle (this.Handle, ObjCRuntime.Selector.GetHandle ("initWithColumnSettings:andRowSettings:"), nsa_columnSettings.Handle, nsa_rowSettings.Handle), "initWithColumnSettings:andRowSettings:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("initWithColumnSettings:andRowSettings:"), nsa_columnSettings.Handle, nsa_rowSettings.Handle), "initWithColumnSettings:andRowSettings:");
			}
			// Once init has returned, the temporaries are not used again. Disposing them drops the
			// managed wrappers' references instead of waiting for the garbage collector.
			nsa_columnSettings.Dispose ();
			nsa_rowSettings.Dispose ();
		}

		/// <summary>
		/// Each read sends columnSettings and builds a fresh managed array from the native result.
		/// Replacing slots in the returned array leaves the native settings untouched, and two
		/// reads give two distinct arrays.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual DevExpress.iOS.Grid.MivaFenLayoutItem [] ColumnSettings {
			[Foundation.Export ("columnSettings")]
			get {
				global::DevExpress.iOS.Grid.MivaFenLayoutItem [] ret;
				if (IsDirectBinding) {
					ret = CoreFoundation.CFArray.ArrayFromHandle<DevExpress.iOS.Grid.MivaFenLayoutItem> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("columnSettings")));
				} else {
					ret = CoreFoundation.CFArray.ArrayFromHandle<DevExpress.iOS.Grid.MivaFenLayoutItem> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("columnSettings")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Works like ColumnSettings but sends rowSettings; a nil native result gives null rather
		/// than an empty array.
		/// </summary>
		[ObjCRuntime.BindingImpl (ObjCRuntime.BindingImplOptions.GeneratedCode | ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual DevExpress.iOS.Grid.MivaFenLayoutItem [] RowSettings {
			[Foundation.Export ("rowSettings")]
			get {
				global::DevExpress.iOS.Grid.MivaFenLayoutItem [] ret;
				if (IsDirectBinding) {
					ret = CoreFoundation.CFArray.ArrayFromHandle<DevExpress.iOS.Grid.MivaFenLayoutItem> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("rowSettings")));
				} else {
					ret = CoreFoundation.CFArray.ArrayFromHandle<DevExpress.iOS.Grid.MivaFenLayoutItem> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("rowSettings")));
				}
				return ret;
			}
		}
	} /* class MivaFenLayoutSettings */
}
