using System;
using System.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors; 

/// <summary>
/// Provides access to the <see cref="CalendarEdit"/>‘s calendar cell appearance.<br/> This class is made for specific calculations and is not intended for public use.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public class CustomCellAppearanceEventArgs<DisplayDataType> where DisplayDataType : DisplayData {
    /// <summary>
    /// Initializes a new instance of the custom appearance event parameters.
    /// </summary>
    /// <param name="viewInfo">The cell view info.</param>
    /// <param name="data">The cell data.</param>
    internal CustomCellAppearanceEventArgs(CellViewInfo viewInfo, DisplayDataType data) {
        // Data and ViewInfo are stored as given; every property below forwards to them, so a
        // handler's writes change the cell's own data and view info rather than a copy.
        Data = data;
        ViewInfo = viewInfo;
    }
    /// <summary>
    /// Gets the cell data.
    /// </summary>
    protected DisplayDataType Data { get; }
    /// <summary>
    /// Private on purpose: handlers reach the view info only through the typed properties, and a
    /// derived class can hide it with a more specific type.
    /// </summary>
    CellViewInfo ViewInfo { get; }
    /// <summary>
    /// Gets or sets the text displayed by the cell.
    /// </summary>
    public string DisplayText {
        get => Data.DisplayText;
        // Writing DisplayText changes the shared cell data, so the new text is what the cell
        // renders afterwards.
        set => Data.DisplayText = value;
    }
    /// <summary>
    /// Gets or sets the background color of the cell.
    /// </summary>
    public Color BackgroundColor {
        get => ViewInfo.BackgroundColor;
        // Setting a color here writes straight into the view info that the native cell reads its
        // appearance from.
        set => ViewInfo.BackgroundColor = value;
    }
    /// <summary>
    /// Gets or sets the text color of the cell.
    /// </summary>
    public Color TextColor {
        get => ViewInfo.TextColor;
        set => ViewInfo.TextColor = value;
    }
    /// <summary>
    /// Gets or sets the font family of the text displayed in the cell.
    /// </summary>
    public string FontFamily {
        get => ViewInfo.FontFamily;
        set => ViewInfo.FontFamily = value;
    }
    /// <summary>
    /// Gets or sets the font size of the cell text.
    /// </summary>
    public double FontSize {
        get => ViewInfo.FontSize;
        set => ViewInfo.FontSize = value;
    }
    /// <summary>
    /// Gets or sets font attributes of the text displayed by the cell.
    /// </summary>
    public FontAttributes FontAttributes {
        get => ViewInfo.FontAttributes;
        set => ViewInfo.FontAttributes = value;
    }
    /// <summary>
    /// Gets a value indicating whether the cell’s date is disabled.
    /// </summary>
    public bool IsDisabled => Data.IsDisabled;
}

/// <summary>
/// Provides access to the <see cref="CalendarEdit"/>‘s day of week cell appearance.
/// </summary>
public class CustomDayOfWeekCellAppearanceEventArgs : CustomCellAppearanceEventArgs<DayOfWeekCellData> {
    /// <summary>
    /// Initializes a new instance of the custom appearance event parameters.
    /// </summary>
    /// <param name="viewInfo">The cell view info.</param>
    /// <param name="data">The cell data.</param>
    internal CustomDayOfWeekCellAppearanceEventArgs(CellViewInfo viewInfo, DayOfWeekCellData data) : base(viewInfo, data) { }
    /// <summary>
    /// Gets the day of week this cell represents.
    /// </summary>
    public System.DayOfWeek DayOfWeek => Data.DayOfWeek;
}

/// <summary>
/// Provides access to the <see cref="CalendarEdit"/>‘s calendar cell appearance.
/// </summary>
public class CustomSelectableCellAppearanceEventArgs : CustomCellAppearanceEventArgs<CalendarCellData> {
    /// <summary>
    /// Initializes a new instance of the custom appearance event parameters.
    /// </summary>
    /// <param name="viewInfo">The cell view info.</param>
    /// <param name="data">The cell data.</param>
    internal CustomSelectableCellAppearanceEventArgs(SelectableCellViewInfo viewInfo, CalendarCellData data) : base(viewInfo, data) {
        // Hides the base ViewInfo with the SelectableCellViewInfo type; both point to the same
        // object passed to the base constructor.
        ViewInfo = viewInfo;
    }

    /// <summary>
    /// Gets the date this cell represents.
    /// </summary>
    public System.DateTime Date => Data.Date;
    /// <summary>
    /// Gets or sets the background color of the cell selection highlight.
    /// </summary>
    public Color EllipseBackgroundColor {
        // Only selectable cells carry an ellipse color; for any other view info the native cell
        // clears the ellipse instead.
        get => ViewInfo.EllipseBackgroundColor;
        set => ViewInfo.EllipseBackgroundColor = value;
    }
    /// <summary>
    /// Gets a value indicating whether the cell is selected.
    /// </summary>
    public bool IsSelected => Data.IsSelected;
    /// <summary>
    /// <para>Gets a value indicating whether the cell’s date is trailing.</para>
    /// <para>The trailing date is a comparatively small number of dates from the beginning or the end of the month that are displayed in the <see cref="CalendarEdit"/>. The <see cref="CalendarEdit.ShowTrailingDays">ShowTrailingDays</see> property, which is enabled by default, specifies whether trailing dates are visible.</para>
    /// </summary>
    public bool IsTrailing => Data.IsTrailing;
    /// <summary>
    /// Same instance as the base ViewInfo, kept here so EllipseBackgroundColor needs no cast.
    /// </summary>
    SelectableCellViewInfo ViewInfo { get; }
}

/// <summary>
/// Provides data that allows you to disable a date.
/// </summary>
public class DisableDateEventArgs {
    /// <summary>
    /// Only the library creates this; IsDisabled starts false, so a date stays enabled unless a
    /// handler sets it.
    /// </summary>
    internal DisableDateEventArgs(DateTime date) {
        Date = date;
    }
    /// <summary>
    /// Gets the date to check.
    /// </summary>
    public DateTime Date { get; }
    /// <summary>
    /// Gets or sets a value indicating whether the date is disabled.
    /// </summary>
    public bool IsDisabled { get; set; }
}
