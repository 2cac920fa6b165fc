/*
 * Reusable bottom sheet view with bindable properties for header text, subheader, close icon,
 * header style, background color and height share, most of them two-way by default. Views added
 * through BottomSheetContent go into BottomSheetContentGrid. OpenBottomSheet and CloseBottomSheet
 * set the sheet's state on the main thread. A tap on the close icon goes through CloseBottomSheet,
 * and unloading clears the logical children of both the grid and the sheet.
 */
using DevExpress.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using LanvaNix.Services;
namespace LanvaNix._Common.Components;

public partial class BottomSheetComponent : ContentView
{
    /// <summary>
    /// Defaults to 0.5; the validation only rejects null, not values outside 0 to 1.
    /// </summary>
    public static readonly BindableProperty SheetHeightPercentageProperty = BindableProperty.Create(
        nameof(SheetHeightPercentage),
        typeof(double),
        typeof(BottomSheetComponent),
        propertyChanging: null,
        defaultValue: 0.5,
        defaultBindingMode: BindingMode.TwoWay,
        validateValue: (_, value) => value != null);
    public double SheetHeightPercentage
    {
        get => (double)GetValue(SheetHeightPercentageProperty);
        set => SetValue(SheetHeightPercentageProperty, value);
    }

    public static readonly BindableProperty IsHeaderVisibleProperty = BindableProperty.Create(
        nameof(IsHeaderVisible),
        typeof(bool),
        typeof(BottomSheetComponent),
        defaultValue: true,
        defaultBindingMode: BindingMode.TwoWay);
    public bool IsHeaderVisible
    {
        get => (bool)GetValue(IsHeaderVisibleProperty);
        set => SetValue(IsHeaderVisibleProperty, value);
    }

    public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(
        nameof(HeaderText),
        typeof(string),
        typeof(BottomSheetComponent),
        propertyChanging: null,
        defaultValue: string.Empty,
        defaultBindingMode: BindingMode.TwoWay,
        validateValue: (_, value) => value != null);
    public string HeaderText
    {
        get => (string)GetValue(HeaderTextProperty);
        set => SetValue(HeaderTextProperty, value);
    }

    /// <summary>
    /// The default icon is read from ImageResourceManager once, when the type initializes, and
    /// every instance keeps that value until it is set.
    /// </summary>
    public static readonly BindableProperty CloseBtnIconProperty = BindableProperty.Create(
        nameof(CloseBtnIcon),
        typeof(string),
        typeof(BottomSheetComponent),
        propertyChanging: null,
        defaultValue: ImageResourceManager.Instance.Close,
        defaultBindingMode: BindingMode.TwoWay,
        validateValue: (_, value) => value != null);
    public string CloseBtnIcon
    {
        get => (string)GetValue(CloseBtnIconProperty);
        set => SetValue(CloseBtnIconProperty, value);
    }

    /// <summary>
    /// No default or validation, so SubheaderText starts as null.
    /// </summary>
    public static readonly BindableProperty SubheaderTextProperty = BindableProperty.Create(
        nameof(SubheaderText),
        typeof(string),
        typeof(BottomSheetComponent),
        defaultBindingMode: BindingMode.TwoWay);
    public string SubheaderText
    {
        get => (string)GetValue(SubheaderTextProperty);
        set => SetValue(SubheaderTextProperty, value);
    }

    /// <summary>
    /// The default is one Style object with size 17 and bold Label setters, created once and shared
    /// by every instance that keeps the default.
    /// </summary>
    public static readonly BindableProperty HeaderStyleProperty = BindableProperty.Create(
        nameof(HeaderStyle),
        typeof(Style),
        typeof(BottomSheetComponent),
        propertyChanging: null,
        defaultValue: new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = 17 }, new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold } } },
        defaultBindingMode: BindingMode.TwoWay,
        validateValue: (_, value) => value != null);
    public Style HeaderStyle
    {
        get => (Style)GetValue(HeaderStyleProperty);
        set => SetValue(HeaderStyleProperty, value);
    }

    /// <summary>
    /// Exposes the grid's children directly, so adding to this list places views inside the content
    /// grid.
    /// </summary>
    public IList<IView> BottomSheetContent => BottomSheetContentGrid.Children;

    /// <summary>
    /// Defaults to white; with validateValue null, any value, null included, is accepted.
    /// </summary>
    public static readonly BindableProperty BottomSheetBackgroundColorProperty = BindableProperty.Create(
        nameof(BottomSheetBackgroundColor),
        typeof(Color),
        typeof(BottomSheetComponent),
        propertyChanging: null,
        defaultValue: Color.FromArgb("#FFFFFF"),
        defaultBindingMode: BindingMode.TwoWay,
        validateValue: null);

    public Color BottomSheetBackgroundColor
    {
        get => (Color)GetValue(BottomSheetBackgroundColorProperty);
        set => SetValue(BottomSheetBackgroundColorProperty, value);
    }
    public BottomSheetComponent()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Goes through the virtual CloseBottomSheet so a subclass override also handles the icon tap.
    /// </summary>
    protected virtual void CloseIconTapped(object sender, TappedEventArgs e)
    {
        CloseBottomSheet();
    }

    public virtual void OpenBottomSheet()
    {
        // The returned task is not awaited, so off the main thread the call returns before the
        // state changes.
        MainThread.InvokeOnMainThreadAsync(() => BottomSheet.State = BottomSheetState.HalfExpanded);
    }

    public virtual void CloseBottomSheet()
    {
        MainThread.InvokeOnMainThreadAsync(() => BottomSheet.State = BottomSheetState.Hidden);
    }

    /// <summary>
    /// Null-conditional calls cover named elements that are not set.
    /// </summary>
    private void BottomSheetComponentOnUnloaded(object sender, EventArgs e)
    {
        BottomSheetContentGrid?.ClearLogicalChildren();
        BottomSheet?.ClearLogicalChildren();
    }
}
