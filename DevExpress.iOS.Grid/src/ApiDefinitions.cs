using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using UIKit;
using Foundation;
namespace DevExpress.iOS.Grid {
	/// <summary>
	/// Each member is [Abstract], so an implementation has to supply all five selectors or the
	/// native picker calls a method that doesn't exist. GetValue, GetText and GetRowIndex should
	/// stay consistent with GetRowCount.
	/// </summary>
	[Protocol (Name = "MivaFenPickerDataProvider", WrapperType = typeof (MivaFenPickerDataProviderWrapper))]
	[BaseType (typeof(NSObject))]
	[Model]
	interface MivaFenPickerDataProvider {
		// @required NSObject * getValueForIndex (NSInteger index);
		[Abstract]
		[Export ("getValueForIndex:")]
		NSObject GetValue (int index);
		// @required NSString * getTextForIndex (NSInteger index);
		[Abstract]
		[Export ("getTextForIndex:")]
		NSString GetText (int index);
		// @required NSInteger getRowCount ();
		[Abstract]
		[Export ("getRowCount")]
		int GetRowCount ();
		// @required NSInteger getRowIndex (NSObject * value);
		[Abstract]
		[Export ("getRowIndex:")]
		int GetRowIndex (NSObject value);
		// @required void valueDidChange (NSObject * value, NSInteger rowIndex);
		[Abstract]
		[Export ("valueDidChange:forRowIndex:")]
		void OnValueChanged (NSObject value, int rowIndex);
	}
	// @protocol MivaFenReusableViewProvider <NSObject>
	[Protocol (Name = "MivaFenReusableViewProvider", WrapperType = typeof (MivaFenReusableViewProviderWrapper))]
	[BaseType (typeof(NSObject))]
	[Model]
	interface MivaFenReusableViewProvider {
		// @required UIView * requestViewByIndex (NSInteger visibleIndex);
		[Abstract]
		[Export ("requestViewByIndex:")]
		UIView RequestViewByIndex (int visibleIndex);
		// @required void updateView (UIView * view, NSInteger visibleIndex);
		[Abstract]
		[Export ("updateView:withIndex:")]
		void UpdateView (UIView view, int visibleIndex);
		// @required void storeAsFree (UIView * view, BOOL force);
		[Abstract]
		[Export ("storeAsFree:isForce:")]
		void StoreAsFree (UIView view, bool force);
		// @required void updateView (UIView * view, BOOL isFocused);
		[Abstract]
		[Export ("updateView:isFocused:")]
		void UpdateView ([NullAllowed] UIView view, bool isFocused);
		// @required void updateViewInfo (MivaFenViewInfoBase * viewInfo);
		[Abstract]
		[Export ("updateViewInfo:")]
		void UpdateViewInfo (MivaFenViewInfoBase viewInfo);
		// @required BOOL updateAppearanceOnUpdateView ();
		[Abstract]
		[Export ("updateAppearanceOnUpdateView")]
		bool UpdateAppearanceOnUpdateView ();
		// @optional BOOL shouldContainerApplyEdgeInsets ();
		[Export ("shouldContainerApplyEdgeInsets")]
		bool ShouldContainerApplyEdgeInsets { get; }
	}
}
