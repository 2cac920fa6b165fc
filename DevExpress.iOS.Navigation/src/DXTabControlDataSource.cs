/*
 * Serves as a managed base class for implementing the tab control data source in C#: a subclass
 * overrides the members the native control calls, and the exported selectors route those calls to
 * the overrides. Every member here only throws, so the base bodies must not be reached, and all
 * three constructors mark the object as not directly bound.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;
using CoreGraphics;
using UIKit;
using DevExpress.Shared;

namespace DevExpress.iOS.Navigation {
	// @protocol DXTabControlDataSource <DXPagerDataSource, DXTabBarDataSource>
	[Protocol]
	[Register ("ApiDefinitions__DevExpress_iOS_Navigation_DXTabControlDataSource", false)]
	[Model]
	public class DXTabControlDataSource : NSObject, IDXTabControlDataSource {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public DXTabControlDataSource () : base (NSObjectFlag.Empty)
		{
			// Not directly bound, so init goes to the superclass through SuperHandle rather than
			// back through the selectors this class exports.
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXTabControlDataSource (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXTabControlDataSource (NativeHandle handle) : base (handle)
		{
			// Wraps an existing native object by handle without sending any init message.
			IsDirectBinding = false;
		}

		[Export ("addListener:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void AddItemsSetChangedListener (IDXPagerDataSourceUpdatesDelegate listener)
		{
			// Overrides must not chain to this base method; doing so throws.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getPageForIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView GetPageForIndex (int index)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getTabInfo:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXTabItemViewInfo GetTabInfo (int index)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int ItemsCount {
			[Export ("itemsCount")]
			get {
				// Reading this without an override, or through base, throws
				// ModelNotImplementedException.
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int TabsCount {
			[Export ("tabsCount")]
			get {
				throw new ModelNotImplementedException ();
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSArray<DXTabItemViewInfo> TabsInfo {
			[Export ("getTabsInfo")]
			get {
				// Subclasses must override this to hand back the tab infos; the base getter
				// throws.
				throw new ModelNotImplementedException ();
			}
		}
	}
}
