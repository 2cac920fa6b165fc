/*
 * Binds the native MivaFenCellDataProvider protocol, through which cell values are exchanged by
 * field name and visible row index. One overload of GetDisplayText looks up a field's text, and
 * the other formats a value the caller supplies. SetCellValue writes a value back and returns a
 * string, and GetError returns error text for a candidate value.
 */
using Foundation;
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;

namespace DevExpress.iOS.Grid {
	/// <summary>
	/// WrapperType names the managed class that wraps a native object conforming to this protocol.
	/// All five members are Abstract, so an implementation must supply each one, and only the
	/// values and names marked NullAllowed may be null.
	/// </summary>
	[Protocol (Name="MivaFenCellDataProvider", WrapperType = typeof (MivaFenCellDataProviderWrapper))]
	interface MivaFenCellDataProvider {
		// @required -(id _Nullable)getValueOfField:(NSString * _Nonnull)fieldName withRowVisibleIndex:(NSInteger)visibleIndex;
		[Abstract]
		[Export ("getValueOfField:withRowVisibleIndex:")]
		[return: NullAllowed]
		NSObject GetValue (NSString fieldName, int visibleIndex);

		// @required -(NSString * _Nonnull)getDisplayTextOfField:(NSString * _Nonnull)fieldName withRowVisibleIndex:(NSInteger)visibleIndex;
		[Abstract]
		[Export ("getDisplayTextOfField:withRowVisibleIndex:")]
		NSString GetDisplayText (NSString fieldName, int visibleIndex);

		// @required -(NSString * _Nonnull)getDisplayTextOfValue:(id _Nullable)value ofField:(NSString * _Nullable)fieldName withRowVisibleIndex:(NSInteger)visibleIndex;
		[Abstract]
		[Export ("getDisplayTextOfValue:ofField:withRowVisibleIndex:")]
		NSString GetDisplayText ([NullAllowed] NSObject value, [NullAllowed] NSString fieldName, int visibleIndex);

		// @required -(NSString * _Nonnull)setValueOfField:(NSString *)fieldName withRowVisibleIndex:(NSInteger)visibleIndex value:(id _Nullable)value;
		[Abstract]
		[Export ("setValueOfField:withRowVisibleIndex:value:")]
		NSString SetCellValue (NSString fieldName, int visibleIndex, [NullAllowed] NSObject value);

		// @required -(NSString * _Nonnull)getErrorOfValue:(id _Nullable)value ofField:(NSString * _Nullable)fieldName withRowVisibleIndex:(NSInteger)visibleIndex;
		[Abstract]
		[Export ("getErrorOfValue:ofField:withRowVisibleIndex:")]
		NSString GetError([NullAllowed] NSObject value, [NullAllowed] NSString fieldName, int visibleIndex);
	}
}
