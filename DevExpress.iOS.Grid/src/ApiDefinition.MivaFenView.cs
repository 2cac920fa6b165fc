/*
 * Declares the C# binding for a native UIView subclass; the binding generator turns it into a
 * class whose members call the Objective-C selectors named in each Export attribute. Callers
 * configure the view by assigning properties and passing settings objects (header, column, layout,
 * row and total summary settings) to the update methods. Other methods open and close the cell
 * editor, move rows, scroll to a row or column, and switch pull-to-refresh and load-more on or
 * off. Native NSInteger values are exposed as int and BOOL values as bool.
 */
#pragma warning disable APL0003

using System;

using Foundation;
using UIKit;
using CoreGraphics;
using CoreAnimation;
using ObjCRuntime;
using CoreData;

namespace DevExpress.iOS.Grid {
	// @interface MivaFenView : UIView
	[BaseType(typeof(UIView), Name = "MivaFenView")]
	interface MivaFenView
	{
		// @property (assign, nonatomic) BOOL allowHorizontalVirtualization;
		[Export("allowHorizontalVirtualization")]
		bool AllowHorizontalVirtualization { get; set; }

		// @property (assign, nonatomic) BOOL reduceHeightToContent;
		[Export("reduceHeightToContent")]
		bool ReduceHeightToContent { get; set; }

		// @property (nonatomic, strong) MivaFenSettings * _Nonnull settings;
		[Export("settings", ArgumentSemantic.Strong)]
		MivaFenSettings Settings { get; set; }

		// @property (assign, nonatomic) NSInteger focusedRowIndex;
		[Export("focusedRowIndex")]
		int FocusedRowIndex { get; set; }

		/// <summary>
		/// Like other Export properties, the getter binds to filterRowHeight and the setter to
		/// setFilterRowHeight:, following Objective-C property naming; the double is passed to the
		/// native side as a floating-point value.
		/// </summary>
		[Export("filterRowHeight")]
		double FilterRowHeight { get; set; }

		/// <summary>
		/// The getter and setter bind to showFilterRow and setShowFilterRow:, so assigning this
		/// property sends the value straight to the native view.
		/// </summary>
		[Export("showFilterRow")]
		bool ShowFilterRow { get; set; }

		// -(void)updateHeaders:(MivaFenRowHeaderSettings * _Nonnull)headerSettings;
		[Export("updateHeaders:")]
		void UpdateHeaders(MivaFenRowHeaderSettings headerSettings);

		// -(void)updateRow:(NSInteger)visibleIndex;
		[Export("updateRow:")]
		void UpdateRow(int visibleIndex);

		// -(void)updateTotalSummary;
		[Export("updateTotalSummary")]
		void UpdateTotalSummary();

		// -(void)updateTotalSummarySettings:(MivaFenTotalSummarySettings * _Nonnull)totalSummarySettings;
		[Export("updateTotalSummarySettings:")]
		void UpdateTotalSummarySettings(MivaFenTotalSummarySettings totalSummarySettings);

		// -(void)updateHeaderSettings:(MivaFenRowHeaderSettings * _Nonnull)headerSettings;
		[Export("updateHeaderSettings:")]
		void UpdateHeaderSettings(MivaFenRowHeaderSettings headerSettings);

		// -(void)updateColumnSettings:(NSArray<MivaFenColumnSettings *> * _Nonnull)columnSettings andLayoutSettings:(MivaFenLayoutSettings *)layoutSettings;
		[Export("updateColumnSettings:andLayoutSettings:")]
		void UpdateColumnsAndLayoutSettings(MivaFenColumnSettings[] columnSettings, [NullAllowed] MivaFenLayoutSettings layoutSettings);

		// -(void)setRowSettings:(MivaFenRowSettings * _Nonnull)rowSettings;
		[Export("setRowSettings:")]
		void UpdateRowSettings(MivaFenRowSettings rowSettings);

		// -(void)setAllowCascadeUpdate:(BOOL)allowCascadeUpdate;
		[Export("setAllowCascadeUpdate:")]
		void SetAllowCascadeUpdate(bool allowCascadeUpdate);

		// -(void)setShouldRequestCustomCellViewInfo:(BOOL)should;
		[Export("setShouldRequestCustomCellViewInfo:")]
		void SetShouldRequestCustomCellViewInfo(bool should);

		// -(void)updateRows;
		[Export("updateRows")]
		void UpdateRows();

		/// <summary>
		/// The selector has three colons, so its arguments are the source index, the target index
		/// and the callback, in that order; the Action is passed as a native block, so the native
		/// code decides when to invoke it.
		/// </summary>
		[Export("moveRowFrom:to:callback:")]
		void MoveRowFrom(int index, int newIndex, Action callback);

		// -(BOOL)openEditorInRow:(NSInteger)rowVisibleIndex andColumnIndex:(NSInteger)columnIndex;
		[Export("openEditorInRow:andColumnIndex:")]
		bool OpenEditor(int rowVisibleIndex, int columnIndex);

		// -(BOOL)closeEditor:(BOOL)applyChanges;
		[Export("closeEditor:")]
		bool CloseEditor(bool applyChanges);

		// -(void)correctItemsLayout:(NSInteger)visibleIndex;
		[Export("correctItemsLayout:")]
		void CorrectItemsLayout(int visibleIndex);

		// -(void)updateViewInfo:(MivaFenViewInfo * _Nonnull)viewInfo;
		[Export("updateViewInfo:")]
		void UpdateViewInfo(MivaFenViewInfo viewInfo);

		/// <summary>
		/// The selector's single colon takes the row index, which is passed as the native integer
		/// argument.
		/// </summary>
		[Export("scrollToRow:")]
		void ScrollToRow(int index);

		/// <summary>
		/// The column index is passed the same way as the row index in ScrollToRow.
		/// </summary>
		[Export("scrollToColumn:")]
		void ScrollToColumn(int index);

		// -(void)setAllowPullToRefresh:(BOOL)isActive;
		[Export("setAllowPullToRefresh:")]
		void SetAllowPullToRefresh(bool isActive);

		// -(void)setAllowLoadMore:(BOOL)isActive;
		[Export("setAllowLoadMore:")]
		void SetAllowLoadMore(bool isActive);

		// -(void)endRefreshing;
		[Export("endRefreshing")]
		void EndRefreshing();
	}
}
