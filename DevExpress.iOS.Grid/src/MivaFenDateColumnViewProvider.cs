/*
 * Binds a native date column view provider that derives from the text column view provider and
 * adds only constructors. One constructor builds the native object from a field name and a cell
 * data provider. Like the other bindings, each constructor settles IsDirectBinding before sending
 * any init.
 */
using System.ComponentModel;
using ApiDefinition;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid {
	[Register("MivaFenDateColumnViewProvider", true)]
	public class MivaFenDateColumnViewProvider : MivaFenTextColumnViewProvider {
		/// <summary>
		/// The class handle is fetched once and returned by ClassHandle, so the runtime can map
		/// this type to its native class.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenDateColumnViewProvider");
		
		public override NativeHandle ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenDateColumnViewProvider () : base ((NSObjectFlag)0)
		{
			// False for subclasses defined outside this assembly; those initialize through the
			// native superclass instead.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			}
			else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenDateColumnViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenDateColumnViewProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("initWithFieldName:andDataProvider:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public MivaFenDateColumnViewProvider (NSString fieldName, IDXGridCellDataProvider dataProvider) : base ((NSObjectFlag)0)
		{
			// Both arguments are checked before anything else. A null fieldName or dataProvider
			// throws an ArgumentNullException that names the parameter, so no native object is
			// created.
			var native_fieldName = fieldName.GetNonNullHandle(nameof(fieldName));
			var native_dataProvider = dataProvider.GetNonNullHandle(nameof(dataProvider));
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// The two handles go to initWithFieldName:andDataProvider:, and the handle it
				// returns becomes this instance's native object.
				InitializeHandle (Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("initWithFieldName:andDataProvider:"), native_fieldName, native_dataProvider), "initWithFieldName:andDataProvider:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithFieldName:andDataProvider:"), native_fieldName, native_dataProvider), "initWithFieldName:andDataProvider:");
			}
		}
	}
}
