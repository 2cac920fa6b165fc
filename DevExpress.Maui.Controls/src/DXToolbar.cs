/*
 * A toolbar view whose Items collection can hold plain toolbar items and pages. Plain items are
 * mirrored, in order, into a built-in default page. Pages go into a separate pages list, which a
 * selection connector uses as its source, keyed by page name. The SelectedPage and
 * SelectedPageName properties push into the connector. The connector's SelectionChanged writes
 * both properties back and swaps the visible page view. With animation, the old view shrinks and
 * fades out over half of AnimationDuration, then the new view grows and fades in over the other
 * half.
 */
namespace DevExpress.Maui.Controls;

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

[ContentProperty(nameof(Items))]
public class DXToolbar : DXViewBase {
    public static readonly BindableProperty ItemSpacingProperty;
    public static readonly BindableProperty FixedLeftItemSpacingProperty;
    public static readonly BindableProperty FixedRightItemSpacingProperty;
    public static readonly BindableProperty FixedLeftIndentProperty;
    public static readonly BindableProperty FixedRightIndentProperty;
    public static readonly BindableProperty ItemAlignmentProperty;
    public static readonly BindableProperty SelectedPageProperty;
    public static readonly BindableProperty SelectedPageNameProperty;
    public static readonly BindableProperty AnimationDurationProperty;
    public static readonly BindableProperty AnimationEasingProperty;
    public static readonly BindableProperty AnimationScaleProperty;

    /// <summary>
    /// Backs the public Items collection. Its add and remove events route each element into the
    /// default page or the pages list.
    /// </summary>
    DXObservableCollection<ToolbarElementBase> items;
    /// <summary>
    /// Holds only the pages taken from Items, in their relative order. The default page is never
    /// added here, so the connector cannot select it.
    /// </summary>
    DXObservableCollection<ToolbarPage> pages;
    DXReadOnlyObservableCollection<ToolbarPage> readOnlyPages;
    /// <summary>
    /// Receives every ToolbarItemBase from Items and is shown whenever SelectedPage is null. It is
    /// kept outside pages and is refreshed separately in UpdatePages.
    /// </summary>
    ToolbarPage defaultPage;
    DXSelectionConnector selectionConnector;
    /// <summary>
    /// The page whose view was last switched in. SetActualSelectedPage compares it with
    /// SelectedPage to decide whether a switch is needed.
    /// </summary>
    ToolbarPage actualSelectedPage;
    /// <summary>
    /// Exists only while SwitchSelectedPageView awaits a measure pass, so that AbortAnimation can
    /// cancel that wait. The finally block clears it.
    /// </summary>
    CancellationTokenSource waitMeasureCTS;

    static DXToolbar() {
        BPRegistrar<DXToolbar> registrar = new();
        // Each spacing, indent and alignment property rebuilds all page views when it changes.
        ItemSpacingProperty = registrar.Create(nameof(ItemSpacing), 4.0, (x, _, _) => x.UpdatePages(), bindingMode: BindingMode.OneWay);
        FixedLeftItemSpacingProperty = registrar.Create(nameof(FixedLeftItemSpacing), 4.0, (x, _, _) => x.UpdatePages(), bindingMode: BindingMode.OneWay);
        FixedRightItemSpacingProperty = registrar.Create(nameof(FixedRightItemSpacing), 4.0, (x, _, _) => x.UpdatePages(), bindingMode: BindingMode.OneWay);
        FixedLeftIndentProperty = registrar.Create(nameof(FixedLeftIndent), 4.0, (x, _, _) => x.UpdatePages(), bindingMode: BindingMode.OneWay);
        FixedRightIndentProperty = registrar.Create(nameof(FixedRightIndent), 4.0, (x, _, _) => x.UpdatePages(), bindingMode: BindingMode.OneWay);
        ItemAlignmentProperty = registrar.Create(nameof(ItemAlignment), LayoutItemAlignment.Start, (x, _, _) => x.UpdatePages(), bindingMode: BindingMode.OneWay);
        SelectedPageProperty = registrar.Create<ToolbarPage>(nameof(SelectedPage), null, (x, ov, nv) => x.OnSelectedPagePropertyChanged(ov, nv), bindingMode: BindingMode.OneWay);
        SelectedPageNameProperty = registrar.Create<string>(nameof(SelectedPageName), null, (x, ov, nv) => x.OnSelectedPageNamePropertyChanged(ov, nv), bindingMode: BindingMode.OneWay);
        // The duration is split evenly between the fade-out and fade-in phases, so the default 300
        // ms gives 150 ms each. A zero duration switches pages without animation.
        AnimationDurationProperty = registrar.Create(nameof(AnimationDuration), TimeSpan.FromMilliseconds(300), bindingMode: BindingMode.OneWay);
        AnimationEasingProperty = registrar.Create<EasingFunctionBase>(nameof(AnimationEasing), new QuadraticEasingFunction { EasingMode = EasingMode.EaseInOut }, bindingMode: BindingMode.OneWay);
        // The old page shrinks toward this scale while fading out, and the new page grows from it
        // back to 1.
        AnimationScaleProperty = registrar.Create(nameof(AnimationScale), 0.8, bindingMode: BindingMode.OneWay);
    }
    public DXToolbar() { }

    public ObservableCollection<ToolbarElementBase> Items {
        get => items; 
    }
    public ReadOnlyObservableCollection<ToolbarPage> Pages {
        get => readOnlyPages;
    }
    public double ItemSpacing {
        get => (double)GetValue(ItemSpacingProperty);
        set => SetValue(ItemSpacingProperty, value);
    }
    public double FixedLeftItemSpacing {
        get => (double)GetValue(FixedLeftItemSpacingProperty);
        set => SetValue(FixedLeftItemSpacingProperty, value);
    }
    public double FixedRightItemSpacing {
        get => (double)GetValue(FixedRightItemSpacingProperty);
        set => SetValue(FixedRightItemSpacingProperty, value);
    }
    public double FixedLeftIndent {
        get => (double)GetValue(FixedLeftIndentProperty);
        set => SetValue(FixedLeftIndentProperty, value);
    }
    public double FixedRightIndent {
        get => (double)GetValue(FixedRightIndentProperty);
        set => SetValue(FixedRightIndentProperty, value);
    }
    public LayoutItemAlignment ItemAlignment {
        get => (LayoutItemAlignment)GetValue(ItemAlignmentProperty);
        set => SetValue(ItemAlignmentProperty, value);
    }
    public ToolbarPage SelectedPage {
        get => (ToolbarPage)GetValue(SelectedPageProperty);
        set => SetValue(SelectedPageProperty, value);
    }
    public string SelectedPageName {
        get => (string)GetValue(SelectedPageNameProperty);
        set => SetValue(SelectedPageNameProperty, value);
    }
    public TimeSpan AnimationDuration {
        get => (TimeSpan)GetValue(AnimationDurationProperty);
        set => SetValue(AnimationDurationProperty, value);
    }
    public EasingFunctionBase AnimationEasing {
        get => (EasingFunctionBase)GetValue(AnimationEasingProperty);
        set => SetValue(AnimationEasingProperty, value);
    }
    public double AnimationScale {
        get => (double)GetValue(AnimationScaleProperty);
        set => SetValue(AnimationScaleProperty, value);
    }

    public event EventHandler<ValueChangedEventArgs<ToolbarPage>> SelectedPageChanged;

    protected internal ToolbarPage DefaultPage => defaultPage;
    /// <summary>
    /// Calls EnsureCtor before returning the field, because property-changed callbacks and page
    /// navigation reach the connector through this accessor.
    /// </summary>
    protected DXSelectionConnector SelectionConnector {
        get {
            EnsureCtor();
            return selectionConnector;
        }
    }
    /// <summary>
    /// Creates the collections, the default page and the connector. The default page is registered
    /// as a logical child, but it is kept out of pages. The connector maps each page to its Name,
    /// so SelectedValue is a page name. When the selected page is removed, selection falls back to
    /// the first remaining page.
    /// </summary>
    protected override void OnBeforeCtor() {
        base.OnBeforeCtor();
        items = new DXObservableCollection<ToolbarElementBase>();
        items.ItemsAdded += OnItemsAdded;
        items.ItemsRemoved += OnItemsRemoved;
        pages = new DXObservableCollection<ToolbarPage>();
        readOnlyPages = new DXReadOnlyObservableCollection<ToolbarPage>(pages);
        defaultPage = new ToolbarPage {
            ShowBackButton = false
        };
        AddPage(defaultPage, false, -1);
        selectionConnector = new DXSelectionConnector(null);
        selectionConnector.ObtainSelectionValueFromItem = (x) => ((ToolbarPage)x).Name;
        selectionConnector.ItemsSource = pages;
        selectionConnector.SelectedItemRemovalBehavior = DXSelectionConnector.SelectedItemRemovalBehaviorType.FallbackToFirstItem;
        selectionConnector.SelectionChanged += OnSelectionConnectorSelectionChanged;
    }
    protected override void OnAfterCtor() {
        base.OnAfterCtor();
        // Makes the toolbar the group scope for toggle buttons inside it.
        ToolbarToggleButton.SetIsGroupScope(this, true);
        MauiReflection.Element.SetValueFromRenderer(this, MinimumHeightRequestProperty, 52.0);
        MauiReflection.Element.SetValueFromRenderer(this, PaddingProperty, new Thickness(4));
        MauiReflection.Element.SetValueFromRenderer(this, VerticalOptionsProperty, LayoutOptions.Start);
    }
    protected override void UpdateAppearanceDefaultValues() {
        base.UpdateAppearanceDefaultValues();
        ActualAppearance.DefaultBackgroundColor = ThemeManager.Theme.Scheme.SurfaceContainer;
    }
    /// <summary>
    /// Loads the connector once the toolbar has a parent, then shows the current page without
    /// animation.
    /// </summary>
    protected override void OnParentChanged() {
        base.OnParentChanged();
        selectionConnector.ForceLoad();
        SetActualSelectedPage(false);
    }
    /// <summary>
    /// Cancels any pending measure wait or running page animation once the toolbar leaves the
    /// visual tree.
    /// </summary>
    protected override void OnUnloaded(object sender, EventArgs e) {
        base.OnUnloaded(sender, e);
        AbortAnimation();
    }

    /// <summary>
    /// The addToPages argument is false only for the default page. The index argument is the page's
    /// position among the pages in Items.
    /// </summary>
    void AddPage(ToolbarPage page, bool addToPages, int index) {
        if(addToPages)
            pages.Insert(index, page);
        LogicalChildrenCore.Add(page);
        page.Navigate += OnPageNavigate;
        page.UpdateView();
    }
    /// <summary>
    /// Also removes the page's view from the visual children if a view was ever built. Pages that
    /// were never shown have no view to remove.
    /// </summary>
    void RemovePage(ToolbarPage page) {
        LogicalChildrenCore.Remove(page);
        page.Navigate -= OnPageNavigate;
        pages.Remove(page);
        if(page.View != null)
            VisualChildrenCore.Remove(page.View);
    }
    /// <summary>
    /// The null check skips the rebuild while pages has not yet been created.
    /// </summary>
    void UpdatePages() {
        if(pages != null) {
            foreach(var page in pages)
                page.UpdateView();
            defaultPage.UpdateView();
        }
    }

    /// <summary>
    /// A page's navigation request carries a target page name. Setting it as SelectedValue lets the
    /// connector pick the page with that name and raise SelectionChanged.
    /// </summary>
    void OnPageNavigate(object sender, ValueEventArgs<string> e) {
        SelectionConnector.SelectedValue = e.Value;
    }
    /// <summary>
    /// Copies the connector's selection back into both public properties, then shows the page with
    /// animation.
    /// </summary>
    void OnSelectionConnectorSelectionChanged(object sender, ValueChangedEventArgs<DXSelectionBundle> e) {
        MauiReflection.Element.SetValueFromRenderer(this, SelectedPageProperty, e.NewValue.SelectedItem);
        MauiReflection.Element.SetValueFromRenderer(this, SelectedPageNameProperty, e.NewValue.SelectedValue);
        SetActualSelectedPage(true);
    }
    /// <summary>
    /// Because the event is raised from the property callback, it fires both for direct sets and
    /// for write-backs from the connector.
    /// </summary>
    void OnSelectedPagePropertyChanged(ToolbarPage oldPage, ToolbarPage newPage) {
        SelectionConnector.SelectedItem = newPage;
        SelectedPageChanged?.Invoke(this, new ValueChangedEventArgs<ToolbarPage>(oldPage, newPage));
    }
    void OnSelectedPageNamePropertyChanged(string oldPageName, string newPageName) {
        SelectionConnector.SelectedValue = newPageName;
    }
    /// <summary>
    /// Falls back to the default page's view when either page is null. The new view comes from
    /// GetView, while the old view is read from View as it stands.
    /// </summary>
    void SetActualSelectedPage(bool useAnimation) {
        ToolbarPage oldPage = actualSelectedPage;
        ToolbarPage newPage = SelectedPage;
        ToolbarPage.PageView oldPageView = oldPage != null ? oldPage.View : defaultPage.View;
        ToolbarPage.PageView newPageView = newPage != null ? newPage.GetView() : defaultPage.GetView();
        // Adds the new view to the visual children only once, so repeated switches reuse it.
        if(!VisualChildrenCore.Contains(newPageView))
            VisualChildrenCore.Add(newPageView);
        actualSelectedPage = SelectedPage;
        // The condition reduces to this: both pages are non-null, they differ, and the new page is
        // not the old page's back page. For example, going Main to Sub sets Sub.BackPageName to
        // Main. Going back from Sub to Main leaves Main's back page untouched, so the chain does
        // not loop.
        if(oldPage != newPage && (oldPage == null || (newPage != null && newPage.Name != oldPage.BackPageName)) && oldPage != null)
            newPage.BackPageName = oldPage.Name;
        if(oldPage != newPage)
            SwitchSelectedPageView(oldPageView, newPageView, useAnimation);
    }
    /// <summary>
    /// Cancels both the pending measure wait and any animation registered under the "SelectedPage"
    /// name.
    /// </summary>
    void AbortAnimation() {
        waitMeasureCTS?.Cancel();
        this.AbortAnimation("SelectedPage");
    }
    /// <summary>
    /// The first step stops any earlier switch. With no distinct old view, the new view is shown at
    /// full opacity and scale at once. Otherwise both views start visible and the new one starts
    /// transparent at scale 0. Every early return inside the try block lands in the finally block,
    /// which gives the same end state: old view hidden, new view fully shown.
    /// </summary>
    async void SwitchSelectedPageView(ToolbarPage.PageView oldPageView, ToolbarPage.PageView newPageView, bool useAnimation) {
        ArgumentNullException.ThrowIfNull(newPageView, nameof(newPageView));
        AbortAnimation();
        InvalidateMeasure(false);
        if(oldPageView == null || oldPageView == newPageView) {
            newPageView.IsVisible = true;
            newPageView.Opacity = 1;
            newPageView.AnchorX = 0.5;
            newPageView.DXScale = 1;
            return;
        }
        oldPageView.IsVisible = true;
        oldPageView.Opacity = 1;
        oldPageView.DXScale = 1;
        newPageView.IsVisible = true;
        newPageView.Opacity = 0;
        newPageView.DXScale = 0;
        try {
            if(!useAnimation || AnimationDuration == TimeSpan.Zero)
                return;
            InvalidateMeasure(false);
            waitMeasureCTS = new CancellationTokenSource();
            // Waits for a measure pass before animating. A false result, such as after
            // cancellation, skips straight to the end state.
            if(!await WaitMeasure(waitMeasureCTS.Token, false))
                return;
            // The first phase fades and shrinks the old view in 16 ms steps. A true result ends
            // the switch here without running the fade-in.
            if(await DXVisualStateConnector.Animate(this, "SelectedPage", (x) => {
                double scale = DXVisualStateConnector.Interpolate(1, AnimationScale, x);
                double opacity = DXVisualStateConnector.Interpolate(1, 0, x);
                oldPageView.DXScale = scale;
                oldPageView.Opacity = opacity;
            }, 16, (uint)(AnimationDuration.TotalMilliseconds / 2), AnimationEasing))
                return;
            await DXVisualStateConnector.Animate(this, "SelectedPage", (x) => {
                double scale = DXVisualStateConnector.Interpolate(AnimationScale, 1, x);
                double opacity = DXVisualStateConnector.Interpolate(0, 1, x);
                newPageView.DXScale = scale;
                newPageView.Opacity = opacity;
            }, 16, (uint)(AnimationDuration.TotalMilliseconds / 2), AnimationEasing);
        }
        finally {
            oldPageView.IsVisible = false;
            newPageView.IsVisible = true;
            newPageView.Opacity = 1;
            newPageView.DXScale = 1;
            waitMeasureCTS = null;
        }
    }
    /// <summary>
    /// Each added element is placed by its index among elements of its own kind in Items. For Items
    /// [btn1, pageA, btn2], adding btn2 inserts it at index 1 of the default page, and pageA goes
    /// to index 0 of pages. Elements that are neither items nor pages are ignored.
    /// </summary>
    void OnItemsAdded(object sender, DXObservableCollectionChangedEventArgs<ToolbarElementBase> e) {
        foreach(ToolbarElementBase item in e.Items) {
            ToolbarItemBase toolbarItem = item as ToolbarItemBase;
            if(toolbarItem != null) {
                int indexInItems = Items.OfType<ToolbarItemBase>().IndexOf(x => x == toolbarItem);
                defaultPage.Items.Insert(indexInItems, toolbarItem);
            }
            else {
                ToolbarPage page = item as ToolbarPage;
                if(page != null) {
                    int indexInItems = Items.OfType<ToolbarPage>().IndexOf(x => x == page);
                    AddPage(page, true, indexInItems);
                }
            }
        }
    }
    /// <summary>
    /// Reverses OnItemsAdded. Items leave the default page, and pages are fully detached through
    /// RemovePage.
    /// </summary>
    void OnItemsRemoved(object sender, DXObservableCollectionChangedEventArgs<ToolbarElementBase> e) {
        foreach(ToolbarElementBase item in e.Items) {
            ToolbarItemBase toolbarItem = item as ToolbarItemBase;
            if(toolbarItem != null)
                defaultPage.Items.Remove(toolbarItem);
            else {
                ToolbarPage page = item as ToolbarPage;
                if(page != null)
                    RemovePage(page);
            }
        }
    }
}
