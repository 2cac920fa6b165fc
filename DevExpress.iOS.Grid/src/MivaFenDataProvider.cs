/*
 * An abstract base that a managed class subclasses to act as the native grid's data provider. The
 * subclass overrides the four virtual methods, and the native side calls them through the exported
 * selectors.
 */
using System.ComponentModel;
using ApiDefinition;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid {
	/// <summary>
	/// Register with false registers a new native class backed by this managed type, rather than
	/// binding an existing native class.
	/// </summary>
	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Grid_MivaFenDataProvider", false)]
	[Model]
	public abstract class MivaFenDataProvider : NSObject, IDXGridDataProvider {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected MivaFenDataProvider () : base ((NSObjectFlag)0)
		{
			// IsDirectBinding is always false for this type, so init is sent to the native
			// superclass through SuperHandle.
			IsDirectBinding = false;
			InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenDataProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenDataProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("getGroupInfo:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MivaFenGroupInfo GetGroupInfo (int visibleIndex)
		{
			// Each base method here only throws, so an override must supply the result and must
			// not call base.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getRowCount")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int GetRowCount ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getTotalSummary:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString [] GetTotalSummary (int columnVisibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("isGroupRow:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsGroupRow (int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
