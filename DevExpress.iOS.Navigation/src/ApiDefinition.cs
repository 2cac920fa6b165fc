using ObjCRuntime;
using Foundation;
using UIKit;
using CoreGraphics;

using DevExpress.iOS.Navigation;
namespace DevExpress.iOS.Navigation {
#region Protocols
/// <summary>
/// Empty marker interface so the data source methods can take listener parameters typed to the
/// protocol; the binding generator supplies its members from the
/// TelriLiaDrawerViewChangedListener definition.
/// </summary>
interface ITelriLiaDrawerViewChangedListener { }

/// <summary>
/// Every member is Abstract, so an implementation must export all four view getters plus add and
/// remove listener.
/// </summary>
[Protocol (Name = "TelriLiaDrawerDataSource")]
[Model][BaseType (typeof (NSObject))]
interface TelriLiaDrawerDataSource {
	// @required UIView * getMainContent;
	[Abstract]
	[Export ("getMainContent")]
	UIView GetMainContent ();

	// @required UIView * getDrawerContent;
	[Abstract]
	[Export ("getDrawerContent")]
	UIView GetDrawerContent ();

	// @required UIView * getDrawerHeaderContent;
	[Abstract]
	[Export ("getDrawerHeaderContent")]
	UIView GetDrawerHeaderContent ();

	// @required UIView * getDrawerFooterContent;
	[Abstract]
	[Export ("getDrawerFooterContent")]
	UIView GetDrawerFooterContent ();

	// @required -(void)addDrawerViewsChangedListener:(id<TelriLiaDrawerViewChangedListener> _Nonnull)listener;
	[Abstract]
	[Export ("addDrawerViewsChangedListener:")]
	void AddDrawerViewsChangedListener (ITelriLiaDrawerViewChangedListener listener);

	// @required -(void)removeDrawerViewsChangedListener:(id<TelriLiaDrawerViewChangedListener> _Nonnull)listener;
	[Abstract]
	[Export ("removeDrawerViewsChangedListener:")]
	void RemoveDrawerViewsChangedListener (ITelriLiaDrawerViewChangedListener listener);
}

/// <summary>
/// Not marked Model and has no Abstract members, so an implementation may export either callback
/// alone; DrawerWillStartOpening is also called for closing, with opened false, and its bool return
/// lets the handler approve the change.
/// </summary>
[Protocol (Name = "TelriLiaDrawerDelegate")]
[BaseType (typeof (NSObject))]
interface TelriLiaDrawerDelegate {
	// @optional -(BOOL)drawerWillStartChangeState:(TelriLiaDrawer * _Nonnull)drawer toOpened:(BOOL)opened;
	[Export ("drawerWillStartChangeState:toOpened:")]
	bool DrawerWillStartOpening (TelriLiaDrawer drawer, bool opened);

	// @optional -(void)drawerDidChangeState:(TelriLiaDrawer * _Nonnull)drawer;
	[Export ("drawerDidChangeState:")]
	void DrawerDidChangeState (TelriLiaDrawer drawer);
}

/// <summary>
/// Both callbacks are required by the native protocol.
/// </summary>
[Protocol (Name = "TelriLiaDrawerViewChangedListener")]
[Model][BaseType (typeof (NSObject))]
interface TelriLiaDrawerViewChangedListener {
	// @required -(void)onMainViewChanged;
	[Abstract]
	[Export ("onMainViewChanged")]
	void OnMainViewChanged ();

	// @required -(void)onDrawerViewChanged;
	[Abstract]
	[Export ("onDrawerViewChanged")]
	void OnDrawerViewChanged ();
}
#endregion
}
