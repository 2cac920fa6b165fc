/*
 * Connects a MAUI DXCalendar element to the native iOS calendar control. DXCalendarDelegate
 * receives native callbacks and writes the results into the element through SetValueFromRenderer.
 * Those callbacks cover cell taps, tap checks, display-month and view-type changes, and layout
 * changes. The handler creates the native view and pushes all properties when it connects. It then
 * installs item and header view providers and the delegate. On disconnect it detaches them from
 * the native view before disposing them. The IDXCalendarNative members forward refresh and
 * navigation requests to the control.
 */
using System;
using Foundation;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.iOS.Internal;
using DevExpress.Maui.Editors.Internal;
using UIKit;
using DevExpress.iOS.Editors;
using ObjCRuntime;
using DXCalendarItemViewProvider = DevExpress.Maui.Editors.iOS.Internal.DXCalendarItemViewProvider;
namespace DevExpress.Maui.Editors.Internal {
	internal class DXCalendarDelegate : NSObject, IDXCalendarDelegate {
		/// <summary>
		/// The element is held weakly, so the delegate does not keep it alive; Dispose clears the
		/// reference.
		/// </summary>
		WeakReference calendarRef;
		DXCalendar Calendar {
			get { return calendarRef.Target as DXCalendar; }
		}
		/// <summary>
		/// OnLayoutChanged runs its size notification through DoLockedActionIfNotLocked, so a
		/// layout callback raised during that notification is skipped.
		/// </summary>
		Locker LayoutLocker { get; set; } = new Locker();
		public DXCalendarDelegate(DXCalendar calendar) {
			this.calendarRef = new WeakReference(calendar);
		}
		/// <summary>
		/// In month view the native index is shifted down by 7 before the date is computed; for
		/// example, native cell 9 becomes cell 2.
		/// </summary>
		public void CellTap(int index, int year, int month, DevExpress.iOS.Editors.DXCalendarViewType activeViewType) {
			if(activeViewType == DevExpress.iOS.Editors.DXCalendarViewType.MonthView)
				index -= 7;
			RaiseCellTap(index, year, month, activeViewType);
		}
		public bool CanCellTap(int index, int year, int month, DevExpress.iOS.Editors.DXCalendarViewType activeViewType) {
			if(activeViewType == DevExpress.iOS.Editors.DXCalendarViewType.MonthView)
				index -= 7;
			// After the shift, native month-view cells 0–6 become negative, and RaiseCanCellTap
			// rejects them.
			return RaiseCanCellTap(index, year, month, activeViewType);
		}
		/// <summary>
		/// The display date is always the first day of the reported month.
		/// </summary>
		public void UpdateDisplayDate(int year, int month) {
			MauiReflection.Element.SetValueFromRenderer(Calendar, DXCalendar.DisplayDateProperty, new DateTime(year, month, 1));
		}
		public void OnLayoutChanged() {
			LayoutLocker.DoLockedActionIfNotLocked(() => MauiReflection.VisualElement.PlatformSizeChanged(Calendar));
		}
		public void OnActiveViewTypeChanged(DevExpress.iOS.Editors.DXCalendarViewType activeViewType) {
			MauiReflection.Element.SetValueFromRenderer(Calendar, DXCalendar.ActiveViewTypeProperty, DXCalendarViewTypeHelper.ToXF(activeViewType));
		}
		/// <summary>
		/// A month-view tap selects the computed date. A tap in year or decade view only moves
		/// DisplayDate to that month or year. A null date is ignored.
		/// </summary>
		void RaiseCellTap(int index, int year, int month, DevExpress.iOS.Editors.DXCalendarViewType activeViewType) {
			DateTime? result = CalculateDate(index, year, month, activeViewType);
			if (result == null) return;
			var date = result.Value;
			switch(activeViewType) {
				case DevExpress.iOS.Editors.DXCalendarViewType.MonthView:
					MauiReflection.Element.SetValueFromRenderer(Calendar, DXCalendar.SelectedDateProperty, date);
					break;
				case DevExpress.iOS.Editors.DXCalendarViewType.YearView:
				case DevExpress.iOS.Editors.DXCalendarViewType.DecadeView:
					UpdateDisplayDate(date.Year, date.Month);
					break;
			}
		}
		/// <summary>
		/// In month view a cell is tappable unless the element reports the date as disabled. In
		/// year and decade views, the cell's year-month value must lie inclusively between
		/// MinYearMonth and MaxYearMonth.
		/// </summary>
		bool RaiseCanCellTap(int index, int year, int month, DevExpress.iOS.Editors.DXCalendarViewType activeViewType) {
			if (index < 0) return false;
			DateTime? result = CalculateDate(index, year, month, activeViewType);
			if (result == null) return false;
			var date = result.Value;
			switch (activeViewType) {
				case DevExpress.iOS.Editors.DXCalendarViewType.MonthView:
					return !Calendar.IsDisabledDate(index, date);
				case DevExpress.iOS.Editors.DXCalendarViewType.YearView:
				case DevExpress.iOS.Editors.DXCalendarViewType.DecadeView:
					int yearMonth = Calendar.CalculateYearMonth(date);
					return yearMonth >= Calendar.MinYearMonth && yearMonth <= Calendar.MaxYearMonth;
			}
			return false;
		}
		/// <summary>
		/// Year-view index 0–11 maps to months 1–12 of the given year. Decade-view index is added
		/// to the year rounded down to its decade; for example, year 1987 with index 5 gives 1
		/// January 1985. Month view defers to the element's GetDateFromCellIndex. Any other view
		/// type yields null.
		/// </summary>
		DateTime? CalculateDate(int index, int year, int month, DevExpress.iOS.Editors.DXCalendarViewType activeViewType) {
			switch(activeViewType) {
				case DevExpress.iOS.Editors.DXCalendarViewType.MonthView:
					return Calendar.GetDateFromCellIndex(year, month, index);
				case DevExpress.iOS.Editors.DXCalendarViewType.YearView:
					return new DateTime(year, index + 1, 1);
				case DevExpress.iOS.Editors.DXCalendarViewType.DecadeView:
					return new DateTime(year/10*10 + index, 1, 1);
				default:
					return null;
			}
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				calendarRef = null;
			}
			base.Dispose(disposing);
		}
	}
	public class DXCalendarHandler : DXViewHandler<DXCalendar, DevExpress.iOS.Editors.DXCalendar>, IDXCalendarNative {
		DXCalendarItemViewProvider viewProvider;
		DXCalendarHeaderViewProvider headerViewProvider;
		DXCalendarDelegate listener;
		protected override DevExpress.iOS.Editors.DXCalendar CreateNativeView() {
			return new DevExpress.iOS.Editors.DXCalendar();
		}
		/// <summary>
		/// Properties and commands are pushed before the providers and delegate are attached to the
		/// control.
		/// </summary>
		protected override void ConnectHandler(DevExpress.iOS.Editors.DXCalendar nativeView) {
			base.ConnectHandler(nativeView);
			UpdateAll();
			Element.UpdateCommands();
			viewProvider = new DXCalendarItemViewProvider(Element, null);
			headerViewProvider = new DXCalendarHeaderViewProvider(Element, null);
			listener = new DXCalendarDelegate(Element);
			Control.ItemViewProvider = viewProvider;
			Control.HeaderViewProvider = headerViewProvider;
			Control.WeakDelegate = listener;
		}
		/// <summary>
		/// The native references are cleared first, so the control no longer points at the
		/// providers or the delegate when they are disposed.
		/// </summary>
		protected override void DisconnectHandler(DevExpress.iOS.Editors.DXCalendar nativeView) {
			nativeView.ItemViewProvider = null;
			nativeView.HeaderViewProvider = null;
			nativeView.WeakDelegate = null;
			viewProvider.Dispose();
			viewProvider = null;
			headerViewProvider.Dispose();
			headerViewProvider = null;
			listener.Dispose();
			listener = null;
			base.DisconnectHandler(nativeView);
		}
		/// <summary>
		/// The three icon-color names and FontAutoScalingEnabled trigger a full native Update
		/// instead of a single setter.
		/// </summary>
		public override void UpdateValue(string property) {
			if(IsPlatformViewDisposed()) return;
			switch(property) {
				case "DisplayDate":
					UpdateDisplayDate();
					break;
				case "ActiveViewType":
					UpdateActiveViewType();
					break;
				case "MinDate":
					UpdateMinDate();
					break;
				case "MaxDate":
					UpdateMaxDate();
					break;
				case "BackgroundColor":
					UpdateBackgroundColor();
					break;
				case "CellMinSize":
					UpdateCellMinSize();
					break;
				case "HorizontalCellSpacing":
					UpdateHorizontalCellSpacing();
					break;
				case "VerticalCellSpacing":
					UpdateVerticalCellSpacing();
					break;
				case "Padding":
					UpdatePadding();
					break;
				case "BackwardIconColorProperty":
				case "ForwardIconColorProperty":
				case "PressedItemColorProperty":
					Update();
					break;
				case "FontAutoScalingEnabled":
					Update();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		void UpdateDisplayDate() {
			if(IsPlatformViewDisposed()) return;
			Control.SetCurrentMonth(Element.DisplayDate.Year, Element.DisplayDate.Month);
		}
		void UpdateActiveViewType() {
			if(IsPlatformViewDisposed()) return;
			Control.ActiveViewType = DXCalendarViewTypeHelper.ToNative(Element.ActiveViewType);
		}
		void UpdateMinDate() {
			if(IsPlatformViewDisposed()) return;
			Control.SetMinDate(Element.MinDate.Year, Element.MinDate.Month, Element.MinDate.Day);
		}
		void UpdateMaxDate() {
			if(IsPlatformViewDisposed()) return;
			Control.SetMaxDate(Element.MaxDate.Year, Element.MaxDate.Month, Element.MaxDate.Day);
		}
		protected override void UpdateAll() {
			if(IsPlatformViewDisposed()) return;
			base.UpdateAll();
			UpdateDatePropertiesInRightOrder();
		}
		/// <summary>
		/// Min and max dates go first, so the range is in place before the display month and view
		/// type are applied. A single Update at the end refreshes the control.
		/// </summary>
		void UpdateDatePropertiesInRightOrder() {
			UpdateMinDate();
			UpdateMaxDate();
			UpdateDisplayDate();
			UpdateActiveViewType();
			UpdateBackgroundColor();
			UpdateCellMinSize();
			UpdateHorizontalCellSpacing();
			UpdateVerticalCellSpacing();
			UpdatePadding();
			Update();
		}
		public void Update() {
			if(IsPlatformViewDisposed()) return;
			Control.Update();
		}
		public void Rebuild() {
			if (IsPlatformViewDisposed()) return;
			Control.Rebuild();
		}
		/// <summary>
		/// DisplayDate becomes the selected date, or today when none is selected. The view type is
		/// then set on the native control directly, not through the element property.
		/// </summary>
		public void ResetToDefaultView() {
			if(IsPlatformViewDisposed()) return;
			MauiReflection.Element.SetValueFromRenderer(Element, DXCalendar.DisplayDateProperty, Element.SelectedDate == null ? DateTime.Today : Element.SelectedDate.GetValueOrDefault());
			Control.ActiveViewType = DevExpress.iOS.Editors.DXCalendarViewType.MonthView;
		}
		/// <summary>
		/// The navigation members check Control.IsDisposed instead of IsPlatformViewDisposed. The
		/// Can methods return false for a disposed control.
		/// </summary>
		public bool CanNavigateForward() {
			if(Control.IsDisposed()) return false;
			return Control.CanForward(); 
		}
		public bool CanNavigateBackward() {
			if(Control.IsDisposed()) return false;
			return Control.CanBackward(); 
		}
		public void NavigateForward(bool animated) {
			if(Control.IsDisposed()) return;
			Control.Forward(animated);
		}
		public void NavigateBackward(bool animated) {
			if(Control.IsDisposed()) return;
			Control.Backward(animated);
		}
		void UpdateBackgroundColor() {
			if(IsPlatformViewDisposed()) return;
			Control.BackgroundColor = Element.ActualAppearance.BackgroundColor.ToUIColorDX();
		}
		void UpdateCellMinSize() {
			if(IsPlatformViewDisposed()) return;
			Control.CellMinSize = (nfloat)Element.ActualAppearance.CellMinSize;
		}
		void UpdateHorizontalCellSpacing() {
			if(IsPlatformViewDisposed()) return;
			Control.HorizontalCellSpacing = (nfloat)Element.ActualAppearance.HorizontalCellSpacing;
		}
		void UpdateVerticalCellSpacing() {
			if(IsPlatformViewDisposed()) return;
			Control.VerticalCellSpacing = (nfloat)Element.ActualAppearance.VerticalCellSpacing;
		}
		void UpdatePadding() {
			if(IsPlatformViewDisposed()) return;
			var padding = Element.ActualAppearance.Padding;
			// UIEdgeInsets takes top, left, bottom, right, so the Thickness fields are reordered
			// to match.
			Control.Padding = new UIEdgeInsets((nfloat)padding.Top, (nfloat)padding.Left, (nfloat)padding.Bottom, (nfloat)padding.Right);
		}
	}
}
