using DevExpress.iOS.Editors;
using Foundation;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using System;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
using System.Diagnostics.CodeAnalysis;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.Maui.Editors.Internal;
using System.Collections.Generic;
using UIKit;

namespace DevExpress.Maui.Editors.iOS.Internal;
using DXCalendarViewType = DevExpress.iOS.Editors.DXCalendarViewType;
using Font = Microsoft.Maui.Font;
/// <summary>
/// Provides methods, which allows us to provide UIViews for the DXCalendar items.
/// </summary>
internal abstract class DXCalendarViewProvider : NSObject, IDXCalendarItemViewProvider {
    /// <summary>
    /// The update callback is kept strongly for the provider's whole lifetime.
    /// </summary>
    [UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by memory test")]
    readonly Action<int> update;
    WeakReference calendarRef;
    /// <summary>
    /// Inits a new instance of the <see cref="DXCalendarViewProvider"/>.
    /// </summary>
    /// <param name="calendar">Calendar, which items we represent.</param>
    /// <param name="update">Action, which reload <see cref="DXCalendarCell"/> by its index.</param>
    protected DXCalendarViewProvider(DXCalendar calendar, Action<int> update = null) {
        // The calendar is held weakly so the provider does not keep it alive; every access goes
        // through GetCalendar and must handle null.
        calendarRef = new WeakReference(calendar);
        this.update = update;
    }
    protected DXCalendar GetCalendar() {
        // Returns null after Dispose or once the calendar has been collected.
        return calendarRef?.Target as DXCalendar;
    }
    protected DXViewContainerRecycler Recycler {
        get => GetCalendar()?.ViewContainerRecycler;
    }
    /// <summary>
    /// Free native cells are pooled per cell type, so a recycled day cell is reused only as a day
    /// cell.
    /// </summary>
    readonly Dictionary<DXCalendarCellType, List<UIView>> freeNativeViewCache = new();

    #region IDXCalendarItemViewProvider
    bool IDXCalendarItemViewProvider.CheckView(UIView view, int index, int year, int month, DXCalendarViewType activeViewType) {
        // Native views are always accepted; only template-based containers are checked against the
        // template the cell needs now.
        if (view is not DXViewContainer container)
            return true;
        var calendar = GetCalendar();
        if (calendar == null)
            return false;
        var template = GetTemplate(calendar, index, year, month, activeViewType);
        // Comparing by reference means a template selector returning a different template for new
        // data makes the view be rebuilt.
        if (container.Template == template)
            return true;
        return false;
    }
    UIView IDXCalendarItemViewProvider.GetViewByIndex(int index, int year, int month, DXCalendarViewType activeViewType) {
        // Cells that should not show, such as hidden trailing days, get no view at all.
        if (!IsViewExist(index, year, month, activeViewType))
            return null;
        var calendar = GetCalendar();
        if (calendar == null)
            return null;
        var template = GetTemplate(calendar, index, year, month, activeViewType);
        // Having a template means the cell goes through the recycler, which binds the context and
        // wraps the element.
        if (template != null) {
            var dataContext = GetDataContext(calendar, index, year, month, activeViewType);
            return Recycler?.GetView(template, dataContext, WrapElement);
        }
        // The last item is taken so RemoveAt does not shift the list.
        if (freeNativeViewCache.TryGetValue(CalculateNativeViewType(index, activeViewType), out var nativeViews) && nativeViews.Count > 0) {
            var result = nativeViews[^1];
            nativeViews.RemoveAt(nativeViews.Count - 1);
            return result;
        }
        // A new cell is created only when the pool for this type is empty.
        return CreateNewDefaultNativeView();
    }
    void IDXCalendarItemViewProvider.UpdateView(UIView view, int index, int year, int month, DXCalendarViewType activeViewType) {
        UpdateView(view, index, year, month, activeViewType);
    }
    protected virtual void UpdateView(UIView view, int index, int year, int month, DXCalendarViewType activeViewType) {
        if (view is null)
            return;
        if (view is DXViewContainer container) {
            var element = container.Element;
            var calendar = GetCalendar();
            // When the calendar is gone the old binding context is left as it is.
            if (calendar != null)
                element.BindingContext = GetDataContext(calendar, index, year, month, activeViewType);
            return;
        }
        UpdateNativeView(view, index, year, month, activeViewType);
    }
    #endregion

    void IDXCalendarItemViewProvider.RecycleView(UIView view, int index, DXCalendarViewType activeViewType) {
        if (view == null)
            return;
        if (view is DXViewContainer container) {
            // Containers go back to the shared recycler, while native cells go into this
            // provider's own pool.
            Recycler?.RecycleView(container);
        } else {
            var nativeViewType = CalculateNativeViewType(index, activeViewType);
            // The list for a type is created the first time a cell of that type is recycled.
            if (!freeNativeViewCache.TryGetValue(nativeViewType, out var nativeViews)) {
                nativeViews = new List<UIView>();
                freeNativeViewCache.Add(nativeViewType, nativeViews);
            }
            nativeViews.Add(view);
        }
    }
    /// <summary>
    /// Determines the type of the native calendar cell to create.
    /// </summary>
    /// <param name="index">The index of the calendar cell.</param>
    /// <param name="activeViewType">The type of the calendar view that allocated cell belongs to.</param>
    protected abstract DXCalendarCellType CalculateNativeViewType(int index, DXCalendarViewType activeViewType);
    /// <summary>
    /// Gets the cell’s view info.
    /// </summary>
    /// <param name="calendar">The calendar for which the items are being created.</param>
    /// <param name="index">The index of the calendar cell.</param>
    /// <param name="activeViewType">The type of the calendar view that cell belongs to.</param>
    /// <param name="dataContext">The data context of the calendar cell.</param>
    /// <returns>The cell’s view info.</returns>
    protected abstract CellViewInfo GetViewInfo(DXCalendar calendar, int index, DXCalendarViewType activeViewType, DisplayData dataContext);
    /// <summary>
    /// Gets the data context of the calendar cell.
    /// </summary>
    /// <param name="calendar">The calendar for which the items are being created.</param>
    /// <param name="index">The index of the calendar cell.</param>
    /// <param name="year">The year on which the current calendar looking.</param>
    /// <param name="month">The month on which the current calendar looking.</param>
    /// <param name="activeViewType">The type of the calendar view that cell belongs to.</param>
    protected abstract object GetDataContext(DXCalendar calendar, int index, int year, int month, DXCalendarViewType activeViewType);
    /// <summary>
    /// Gets the data template to the used by <see cref="DXViewContainer"/>.
    /// </summary>
    /// <param name="calendar">The calendar for which the items are being created.</param>
    /// <param name="index">The index of the calendar cell.</param>
    /// <param name="year">The year on which the current calendar looking.</param>
    /// <param name="month">The month on which the current calendar looking.</param>
    /// <param name="activeViewType">The type of the calendar view that cell belongs to.</param>
    protected abstract DataTemplate GetTemplate(DXCalendar calendar, int index, int year, int month, DXCalendarViewType activeViewType);
    /// <summary>
    /// Gets a new instance of the <see cref="DXCalendarCell"/>.
    /// </summary>
    protected abstract UIView CreateNewDefaultNativeView();

    /// <summary>
    /// Updates the state of the calendar cell according to the begins and sets the <see cref="DXCalendarCell.Text"/>.
    /// </summary>
    /// <param name="view">The native view to update.</param>
    /// <param name="index">The index of the calendar cell.</param>
    /// <param name="year">The year on which the current calendar looking.</param>
    /// <param name="month">The month on which the current calendar looking.</param>
    /// <param name="activeViewType">The type of the calendar view that cell belongs to.</param>
    protected abstract void UpdateNativeView(UIView view, int index, int year, int month, DXCalendarViewType activeViewType);
    /// <summary>
    /// Determines whether this cell should be displayed.
    /// </summary>
    protected abstract bool IsViewExist(int index, int year, int month, DXCalendarViewType activeViewType);
    protected DataTemplate GetDataTemplate(DataTemplate template, object bindingContext) {
        // Resolves a template selector against the binding context so that a plain DataTemplate
        // reaches the container.
        return MauiExtensions.SelectTemplate(template, bindingContext, GetCalendar());
    }
    protected override void Dispose(bool disposing) {
        if (disposing) {
            // Drops the pooled native views and the calendar reference so nothing is reached after
            // disposal.
            freeNativeViewCache.Clear();
            calendarRef = null;
        }
        base.Dispose(disposing);
    }
    protected virtual VisualElement WrapElement(VisualElement element) {
        // Returns the element unchanged by default; the header provider overrides this to wrap it.
        return element;
    }
}
/// <summary>
/// Provides methods, which allows us to provide UIViews for the DXCalendar items.
/// </summary>
internal class DXCalendarItemViewProvider : DXCalendarViewProvider {
    /// <summary>
    /// Inits a new instance of the <see cref="DXCalendarItemViewProvider"/>.
    /// </summary>
    /// <param name="calendar">Calendar, which items we represent.</param>
    /// <param name="update">Action, which reload <see cref="DXCalendarCell"/> by its index.</param>
    internal DXCalendarItemViewProvider(DXCalendar calendar, Action<int> update = null) : base(calendar, update) { }

    protected override CellViewInfo GetViewInfo(DXCalendar calendar, int index, DXCalendarViewType activeViewType, DisplayData cellData) {
        // In the first view, indexes 0 to 6 are weekday headings and the rest are day cells; the
        // casts depend on GetDataContext building the matching data type.
        return activeViewType switch {
            DXCalendarViewType.FirstView => index < 7 ? calendar.GetDayOfWeekCellViewInfo((DayOfWeekCellData)cellData) : calendar.GetDayCellViewInfo((CalendarCellData)cellData),
            DXCalendarViewType.SecondView => calendar.GetMonthCellViewInfo((CalendarCellData)cellData),
            DXCalendarViewType.ThirdView => calendar.GetYearCellViewInfo((CalendarCellData)cellData),
            _ => null
        };
    }
    protected override DisplayData GetDataContext(DXCalendar calendar, int index, int year, int month, DXCalendarViewType activeViewType) {
        return activeViewType switch {
            DXCalendarViewType.FirstView => index < 7 ? calendar.CreateDayOfWeekCellData(index) : calendar.CreateDayCellData(year, month, index - 7),
            DXCalendarViewType.SecondView => calendar.CreateMonthCellData(year, index),
            DXCalendarViewType.ThirdView => calendar.CreateYearCellData(year / 10, index),
            _ => default,
        };
    }
    protected override DataTemplate GetTemplate(DXCalendar calendar, int index, int year, int month, DXCalendarViewType activeViewType) {
        DataTemplate template = null;
        switch (activeViewType) {
            case DXCalendarViewType.FirstView:
                template = index < 7 ? calendar.DayOfWeekCellTemplate : calendar.DayCellTemplate;
                break;
            case DXCalendarViewType.SecondView:
                template = calendar.MonthCellTemplate;
                break;
            case DXCalendarViewType.ThirdView:
                template = calendar.YearCellTemplate;
                break;
        }
        // The data context is built here too, so that template selectors can pick a template per
        // cell.
        return GetDataTemplate(template, GetDataContext(calendar, index, year, month, activeViewType));
    }
    protected override DXCalendarCellType CalculateNativeViewType(int index, DXCalendarViewType activeViewType) {
        switch (activeViewType) {
            case DXCalendarViewType.FirstView:
                // Must agree with GetViewInfo and GetDataContext, or pooled cells would be reused
                // for the wrong type.
                return index < 7 ? DXCalendarCellType.DayOfWeek : DXCalendarCellType.Day;
            case DXCalendarViewType.SecondView:
                return DXCalendarCellType.Month;
        }
        // Every other view type, ThirdView included, falls back to Year.
        return DXCalendarCellType.Year;
    }
    protected override void UpdateNativeView(UIView view, int index, int year, int month, DXCalendarViewType activeViewType) {
        var calendar = GetCalendar();
        if (calendar == null)
            return;
        var dataContext = GetDataContext(calendar, index, year, month, activeViewType);
        var viewInfo = GetViewInfo(calendar, index, activeViewType, dataContext);
        var calendarCell = (DXCalendarCell)view;
        // A null display text becomes empty so NSString always gets a string.
        calendarCell.Text = new NSString(viewInfo.DisplayText ?? string.Empty);
        calendarCell.BackgroundColor = viewInfo.BackgroundColor.ToUIColorDX();
        calendarCell.TextColor = viewInfo.TextColor.ToUIColorDX();
        var uiFont = Font.OfSize(viewInfo.FontFamily, viewInfo.FontSize, enableScaling: calendar.FontAutoScalingEnabled)
            .WithAttributes(viewInfo.FontAttributes)
            .ConvertToUIFont(calendar);
        calendarCell.Font = uiFont;
        // The ellipse is always shown; non-selectable cells hide it by making its colors clear.
        calendarCell.IsEllipseVisible = true;
        var padding = viewInfo.Padding;
        calendarCell.ContentPadding = new UIEdgeInsets((nfloat)padding.Top, (nfloat)padding.Left, (nfloat)padding.Bottom, (nfloat)padding.Right);
        if (viewInfo is not SelectableCellViewInfo selectableInfo) {
            calendarCell.EllipseBackgroundColor = UIColor.Clear;
            calendarCell.PressedEllipseBackgroundColor = UIColor.Clear;
            // Weekday headings and other non-selectable cells never take taps.
            calendarCell.Enabled = false;
            return;
        } else {
            // Only day cells are drawn with a circular background; month and year cells are not.
            calendarCell.isCircleBackground = CalculateNativeViewType(index, activeViewType) == DXCalendarCellType.Day;
            calendarCell.EllipseBackgroundColor = selectableInfo.EllipseBackgroundColor.ToUIColorDX();
            calendarCell.PressedEllipseBackgroundColor = calendar.ActualAppearance.PressedItemColor.ToUIColorDX();
            // Disabled dates stay visible but cannot be tapped.
            calendarCell.Enabled = !dataContext.IsDisabled;
        }
    }

    protected override UIView CreateNewDefaultNativeView() {
        return new DXCalendarCell();
    }

    protected override bool IsViewExist(int index, int year, int month, DXCalendarViewType activeViewType) {
        var calendar = GetCalendar();
        if (calendar == null)
            return false;
        // Only day cells (index 7 and above in the first view) can be skipped; headings, months
        // and years always exist.
        if (index > 6 && activeViewType == DXCalendarViewType.FirstView) {
            var date = calendar.GetDateFromCellIndex(year, month, index - 7);
            // A null date, or a date from another month while trailing days are hidden, means no
            // view is created for that slot.
            if (!date.HasValue || (date.Value.Month != month && !calendar.ShowTrailingDays)) {
                return false;
            }
        }
        return true;
    }
}
/// <summary>
/// Provides methods, which allows us to provide UIViews for the DXCalendar header items.
/// </summary>
internal class DXCalendarHeaderViewProvider : DXCalendarViewProvider {
    /// <summary>
    /// Inits a new instance of the <see cref="DXCalendarHeaderViewProvider"/>.
    /// </summary>
    /// <param name="calendar">Calendar, which items we represent.</param>
    /// <param name="update">Action, which reload <see cref="DXCalendarCell"/> by its index.</param>
    internal DXCalendarHeaderViewProvider(DXCalendar calendar, Action<int> update = null) : base(calendar, update) { }

    protected override CellViewInfo GetViewInfo(DXCalendar calendar, int index, DXCalendarViewType activeViewType, DisplayData cellData) {
        // Header cells have no view info; UpdateView below is overridden, so the base native path
        // that would use it is never taken.
        return null;
    }

    protected override object GetDataContext(DXCalendar calendar, int index, int year, int month, DXCalendarViewType activeViewType) {
        // A new view model is built on every call, so reference comparisons between two calls
        // never match.
        return new CalendarHeaderViewModel(calendar);
    }

    protected override DataTemplate GetTemplate(DXCalendar calendar, int index, int year, int month, DXCalendarViewType activeViewType) {
        return GetDataTemplate(calendar.HeaderTemplate, GetDataContext(calendar, index, year, month, activeViewType));
    }

    protected override DXCalendarCellType CalculateNativeViewType(int index, DXCalendarViewType activeViewType) {
        return DXCalendarCellType.Header;
    }

    /// <summary>
    /// Empty because UpdateView below handles both the templated and the default header.
    /// </summary>
    protected override void UpdateNativeView(UIView view, int index, int year, int month, DXCalendarViewType activeViewType) { }

    protected override void UpdateView(UIView view, int index, int year, int month, DXCalendarViewType activeViewType) {
        var calendar = GetCalendar();
        if (calendar is null)
            return;
        // A templated header is a DXBorder made by WrapElement; otherwise the calendar's single
        // shared header container is used.
        var element = (((view as DXViewContainer)?.Element) as DXBorder) ?? calendar.HeaderContainer;
        if (element == null)
            return;
        ((View)element.Content).IsVisible = calendar.ShowHeader;
        var headerViewModel = (CalendarHeaderViewModel)GetDataContext(calendar, index, year, month, activeViewType);
        element.BindingContext = headerViewModel;
    }

    protected override UIView CreateNewDefaultNativeView() {
        var calendar = GetCalendar();
        if (calendar is null)
            return null;
        var headerContainer = calendar.HeaderContainer;
        if (headerContainer is null) {
            headerContainer = new DXBorder {
                Content = new CalendarHeaderView(),
            };
            // The new header is added as a visual child before it is stored, so it has a parent
            // before it goes native.
            calendar.ChildrenConnector.VisualChildren.Add(headerContainer);
            calendar.HeaderContainer = headerContainer;
        }
        // Every call returns the same shared header; it depends on the calendar already having a
        // handler.
        return (UIView)calendar.HeaderContainer.ToPlatform(calendar.Handler.MauiContext);
    }

    protected override bool IsViewExist(int index, int year, int month, DXCalendarViewType activeViewType) {
        return true;
    }
    protected override VisualElement WrapElement(VisualElement element) {
        // Templated headers get the same DXBorder wrapper as the default one, which is what the
        // cast in UpdateView expects.
        return new DXBorder {
            Content = element
        };
    }
}
