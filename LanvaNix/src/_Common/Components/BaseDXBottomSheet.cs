/*
 * A DevExpress bottom sheet base class exposing bindable background, content, title, subtitle and
 * header-separator properties, and routing content changes into the MainContent element built by
 * InitializeComponent. It reacts to its own state changes: any non-hidden state calls the
 * OnAppeared hook, while hiding calls OnDisappeared, drops logical children, clears the binding
 * context and unsubscribes. Subclasses override the two hooks for lifecycle work.
 */
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls.Shapes;
using Mopups.Interfaces;
using Mopups.Pages;

namespace LanvaNix._Common.Components;

public partial class BaseDXBottomSheet : BottomSheet
{
    public static readonly BindableProperty BottomSheetBackgroundColorProperty =
        BindableProperty.Create(
            nameof(BottomSheetBackgroundColor),
            typeof(Color),
            typeof(BaseDXBottomSheet),
            Colors.White);

    /// <summary>
    /// Setting this property places the view inside MainContent through OnContentChanged.
    /// </summary>
    public static readonly BindableProperty BottomSheetContentProperty =
        BindableProperty.Create(
            nameof(BottomSheetContent),
            typeof(View),
            typeof(BaseDXBottomSheet),
            propertyChanged: OnContentChanged);

    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(
            nameof(Title),
            typeof(string),
            typeof(BaseDXBottomSheet));

    public static readonly BindableProperty SubtitleProperty =
        BindableProperty.Create(
            nameof(Subtitle),
            typeof(string),
            typeof(BaseDXBottomSheet));

    public static readonly BindableProperty IsHeaderSeparatorVisibleProperty =
        BindableProperty.Create(
            nameof(IsHeaderSeparatorVisible),
            typeof(bool),
            typeof(BaseDXBottomSheet),
            true);


    public BaseDXBottomSheet()
    {
        // Assigned before InitializeComponent, so a ratio set in the markup would replace this
        // default.
        HalfExpandedRatio = 0.5;

        InitializeComponent();
        // The handler removes itself on the first Hidden state, so a sheet shown again afterwards
        // no longer runs either hook.
        StateChanged += OnStateChanged;
    }

    public Color BottomSheetBackgroundColor
    {
        get => (Color)GetValue(BottomSheetBackgroundColorProperty);
        set => SetValue(BottomSheetBackgroundColorProperty, value);
    }

    public View BottomSheetContent
    {
        get => (View)GetValue(BottomSheetContentProperty);
        set => SetValue(BottomSheetContentProperty, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Subtitle
    {
        get => (string)GetValue(SubtitleProperty);
        set => SetValue(SubtitleProperty, value);
    }

    public bool IsHeaderSeparatorVisible
    {
        get => (bool)GetValue(IsHeaderSeparatorVisibleProperty);
        set => SetValue(IsHeaderSeparatorVisibleProperty, value);
    }

    private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not BaseDXBottomSheet view)
            return;

        // A new value that is not a View, including null, becomes null and empties MainContent.
        view.ChangeContent(newValue as View);
    }

    private void ChangeContent(View? newView)
    {
        MainContent.Content = newView;
    }

    private void OnStateChanged(object? sender, ValueChangedEventArgs<BottomSheetState> e)
    {
        if (e.NewValue == BottomSheetState.Hidden)
        {
            // Subclass cleanup runs first, while the binding context is still set.
            OnDisappeared();
            ClearLogicalChildren();
            BindingContext = null!;
            StateChanged -= OnStateChanged;
        }
        else
        {
            // Runs on each non-hidden state change, so moving between half and full expansion
            // calls OnAppeared again.
            OnAppeared();
        }
    }

    /// <summary>
    /// Empty by default; subclasses override it.
    /// </summary>
    protected virtual void OnAppeared()
    {
    }

    protected virtual void OnDisappeared()
    {
    }
}
