/*
 * Defines a model base class whose exported methods and properties native code reaches by
 * Objective-C selector, so a managed subclass supplies the form's groups, editors, layout info,
 * picker data, unique ids and validation results. Every exported method throws
 * You_Should_Not_Call_base_In_This_Method, and both count properties throw
 * ModelNotImplementedException. Each member that gets called must therefore be overridden without
 * calling base. All three constructors set IsDirectBinding to false, so the default init is sent
 * through objc_msgSendSuper.
 */
using System;
using System.ComponentModel;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.DataForm {
	/// <summary>
	///    
	///      <para>Contains properties and methods used to access the current data form values.</para>
	///    
	/// </summary>
	[Register("DXDataFormXamarinDataProvider", false)]
	[Model]
	public class DXDataFormXamarinDataProvider : NSObject, IDXDataFormViewProvider {
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public DXDataFormXamarinDataProvider () : base (NSObjectFlag.Empty)
		{
			// Because IsDirectBinding is false, init is sent to the native superclass through
			// SuperHandle, and the pointer it returns is adopted as this object's handle.
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected DXDataFormXamarinDataProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		/// <summary>
		/// Wraps an existing native object by its handle instead of creating one, as the runtime
		/// does when it surfaces a native instance to managed code.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal DXDataFormXamarinDataProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("getEditor:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DataFormEditorInfo GetEditor (NSIndexPath path)
		{
			// The base body only throws, so an override answers getEditor: for the given index
			// path; calling base from an override reaches this throw.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getEditorLayoutInfo:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DataFormEditorLayoutInfo GetEditorLayoutInfo (NSIndexPath path)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getEditors:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DataFormEditorInfo[] GetEditors (string groupName)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getGroup:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DataFormGroupInfo GetGroup (string groupName)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getGroupName:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString GetGroupName (int index)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getGroups")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DataFormGroupInfo[] GetGroups ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		/// <summary>
		/// The managed name differs from the selector: native code sends getItemsCountInGroup:, and
		/// that lands here with the group name.
		/// </summary>
		[Export ("getItemsCountInGroup:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int GetItemsCount (string groupName)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getPickerDataSource:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSArray GetPickerDataSource (NSIndexPath path)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getUniqueId:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString GetUniqueId (NSIndexPath path)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("isPickerSourceUpdated:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsPickerSourceUpdated (NSIndexPath path)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		/// <summary>
		/// The input maps index paths to values of type NSObject, and the override returns a map
		/// from index paths to NSString.
		/// </summary>
		[Export ("validateValues:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSIndexPath, NSString> ValidateValues (NSDictionary<NSIndexPath, NSObject> values)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nint GroupsCount {
			[Export ("groupsCount")]
			get {
				// Unlike the methods above, the property getters throw
				// ModelNotImplementedException, so reading GroupsCount or ViewsCount on a type
				// that does not override it fails the same way.
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nint ViewsCount {
			[Export ("viewsCount")]
			get {
				throw new ModelNotImplementedException ();
			}
		}

	}
}
