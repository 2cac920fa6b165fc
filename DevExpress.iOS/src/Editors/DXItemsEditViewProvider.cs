namespace DevExpress.iOS.Editors {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;

	using Foundation;
	using ObjCRuntime;
	using UIKit;
	using CoreGraphics;

	// @interface DXItemsEditViewProvider : NSObject <DXItemsEditViewProvider>
	/// <summary>Implements the methods that supply and reuse cell views provided to the list box and popup window content.</summary>
	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_DXItemsEditViewProvider", false)]
	[Model]
	public abstract class DXItemsEditViewProvider : NSObject, IDXItemsEditViewProvider, INativeObject, IDisposable {
		/// <summary>
		/// Same model pattern as the delegate base: the native object is always messaged through
		/// its superclass.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXItemsEditViewProvider () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			// Init goes to the superclass so the managed subclass's exports stay the ones
			// registered for this object.
			InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		/// <summary>
		/// No native allocation here; the caller initializes the handle.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXItemsEditViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		/// <summary>
		/// Wraps an already initialized native object without sending init.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXItemsEditViewProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		// @required -(void)bindView:(UITableViewCell *)view atRowIndex:(NSInteger)rowIndex;
		/// <summary>Bind a cell view to the list box or popup window row.</summary>
		/// <param name="view">An instance of the <c>UITableViewCell</c> class.</param>
		/// <param name="rowIndex">Position of row within the bound collection.</param>
		[Export ("bindView:atRowIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void BindView (UITableViewCell view, nint rowIndex)
		{
			// Required member: a subclass must override it and must not call base, which always
			// throws.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(UITableViewCell *)requestNewViewForRowIndex:(NSInteger)rowIndex withReuseIdentifier:(NSString *)reuseIdentifier;
		/// <summary>Create a new cell view for row specified through the <c>rowIndex</c> parameter.</summary>
		/// <param name="rowIndex">Row position.</param>
		/// <param name="reuseIdentifier">Reuse identifier for the cell view being requested.</param>
		/// <returns>A new <c>UITableViewCell</c> view.</returns>
		[Export ("requestNewViewForRowIndex:withReuseIdentifier:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UITableViewCell RequestNewView (nint rowIndex, string reuseIdentifier)
		{
			// Optional; the base always throws, so an override must return a cell itself.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		// @optional -(NSString *)requestReuseIdentifierForRowIndex:(NSInteger)rowIndex;
		/// <summary>Return a reuse identifier for row specified through the <c>rowIndex</c> parameter.</summary>
		/// <param name="rowIndex">Row position.</param>
		/// <returns>Reuse identifier.</returns>
		[Export ("requestReuseIdentifierForRowIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string RequestReuseIdentifier (nint rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
