/*
 * Groups child form items under an optional header label and an optional bottom separator. Items
 * placed in `Items` live in an observable collection, and its change events are copied into a
 * vertical stack layout. After each change the last row's `LastInGroup` flag is recomputed from
 * `ShowLastItemSeparator`. The header label and the separator come from two connectors, which
 * receive their visual properties through dictionaries keyed by property name. `Children` holds
 * the caption at index 0, then the items stack, then the separator. A nested layout manager stacks
 * the header and the items and pins the separator to the bottom edge.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace DevExpress.Maui.Editors;

/// <summary>
/// Children declared in XAML go into `Items`, so each one ends up as a row of the group.
/// </summary>
[ContentProperty(nameof(Items))]
public class FormGroupItem : BaseFormItem, IPaddingElement {
    public static readonly BindableProperty HeaderProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, string?>(
        nameof(Header), defaultValue: null);
    public static readonly BindableProperty HeaderMarginProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, Thickness>(
        nameof(HeaderMargin), defaultValue: new(-1));
    public static readonly BindableProperty HeaderColorProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, Color>(
        nameof(HeaderColor), defaultValue: null);
    public static readonly BindableProperty HeaderFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, double>(
        nameof(HeaderFontSize), 16d);
    public static readonly BindableProperty HeaderFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, FontAttributes>(
        nameof(HeaderFontAttributes), defaultValue: FontAttributes.None);
    public static readonly BindableProperty HeaderFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, string?>(
        nameof(HeaderFontFamily), defaultValue: null);
    public static readonly BindableProperty HeaderLineBreakModeProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, LineBreakMode>(
        nameof(HeaderLineBreakMode), defaultValue: LineBreakMode.NoWrap);
    public static readonly BindableProperty HeaderMaxLineCountProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, int>(
        nameof(HeaderMaxLineCount), defaultValue: 1);
    public static readonly BindableProperty HeaderDecorationsProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, TextDecorations>(
        nameof(HeaderDecorations), defaultValue: TextDecorations.None);
    public static readonly BindableProperty ShowSeparatorProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, bool>(
        nameof(ShowSeparator), defaultValue: true);
    public static readonly BindableProperty SeparatorColorProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, Color?>(
        nameof(SeparatorColor), defaultValue: null);
    public static readonly BindableProperty SeparatorThicknessProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, double>(
        nameof(SeparatorThickness), defaultValue: 1.0);
    public static readonly BindableProperty SeparatorMarginProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, Thickness>(
        nameof(SeparatorMargin), defaultValue: Thickness.Zero);

    public static readonly BindableProperty ShowLastItemSeparatorProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, bool>(
        nameof(ShowLastItemSeparator), defaultValue: false);
    /// <summary>
    /// The stack layout's spacing is read from `ActualAppearance.ItemSpacing`, not from this value
    /// directly.
    /// </summary>
    public static readonly BindableProperty ItemSpacingProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, double>(
        nameof(ItemSpacing), defaultValue: double.NaN);

    /// <summary>
    /// The change callback pushes the new value to every row already in `Items`. Rows added later
    /// copy it in `OnItemsCollectionChanged`.
    /// </summary>
    public static readonly BindableProperty FontAutoScalingEnabledProperty = BindingUtils.Instance.CreateBindableProperty<FormGroupItem, bool>(
        nameof(FontAutoScalingEnabled), defaultValue: true,
        propertyChanged: (d, o, n) => ((FormGroupItem)d).OnFontAutoScalingEnabledChanged());

    internal static void Init() { }

    void OnFontAutoScalingEnabledChanged() {
        // Covers only rows present now; the collection handler sets the flag on rows added
        // afterwards.
        foreach (var item in Items) item.FontAutoScalingEnabled = FontAutoScalingEnabled;
    }

    /// <summary>
    /// Passed to the caption connector as its mapper. Color, font family, margin and font size come
    /// from `ActualAppearance`, while line-break mode, max lines, decorations, text and
    /// auto-scaling come from the raw properties.
    /// </summary>
    static readonly Dictionary<string, Action<Label, FormGroupItem>> HeaderMapper = new()
    {
        [nameof(HeaderColor)] = (label, x) => label.TextColor = x.ActualAppearance.HeaderColor,
        [nameof(HeaderFontFamily)] = (label, x) => label.FontFamily = x.ActualAppearance.HeaderFontFamily,
        [nameof(HeaderMargin)] = (label, x) => label.Margin = x.ActualAppearance.HeaderMargin,
        [nameof(HeaderFontAttributes)] = (label, x) => label.FontAttributes = x.ActualAppearance.HeaderFontAttributes,
        [nameof(HeaderFontSize)] = (label, x) => label.FontSize = x.ActualAppearance.HeaderFontSize,
        [nameof(HeaderLineBreakMode)] = (label, x) => label.LineBreakMode = x.HeaderLineBreakMode,
        [nameof(HeaderMaxLineCount)] = (label, x) => label.MaxLines = x.HeaderMaxLineCount,
        [nameof(HeaderDecorations)] = (label, x) => label.TextDecorations = x.HeaderDecorations,
        [nameof(Header)] = (label, x) => {
            // A null or empty header hides the label, and the layout manager then gives it zero
            // height in both measure and arrange.
            label.IsVisible = !string.IsNullOrEmpty(x.Header);
            label.Text = x.Header;
        },
        [nameof(FontAutoScalingEnabled)] = (label, x) => label.FontAutoScalingEnabled = x.FontAutoScalingEnabled,
    };
    /// <summary>
    /// Passed to the separator connector as its mapper. Color and thickness come from
    /// `ActualAppearance`; visibility and margin come from the raw properties.
    /// </summary>
    static readonly Dictionary<string, Action<DXSeparator, FormGroupItem>> SeparatorMapper = new() {
        [nameof(SeparatorColor)] = (separator, x) => {
            // The same resolved color is written both as the background and as the separator's own
            // `Color`.
            separator.BackgroundColor = x.ActualAppearance.SeparatorColor;
            separator.Color = x.ActualAppearance.SeparatorColor;
        },
        [nameof(SeparatorThickness)] = (separator, x) => {
            // `HeightRequest` follows the thickness, so the separator's measured height equals the
            // resolved thickness.
            separator.HeightRequest = x.ActualAppearance.SeparatorThickness;
            separator.Thickness = x.ActualAppearance.SeparatorThickness;
        },
        [nameof(ShowSeparator)] = (separator, x) => separator.IsVisible = x.ShowSeparator,
        [nameof(SeparatorMargin)] = (separator, x) => separator.Margin = x.SeparatorMargin,
    };

    /// <summary>
    /// Holds the backing collection behind `Items`. Its `CollectionChanged` event drives the stack
    /// layout once `CreateDefaultView` subscribes to it.
    /// </summary>
    readonly ObservableCollection<FormItemBase> InnerItems = new();

    public FormGroupItem() {
    }

    public string? Header {
        get => (string?)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }
    public Thickness HeaderMargin {
        get => (Thickness)GetValue(HeaderMarginProperty);
        set => SetValue(HeaderMarginProperty, value);
    }
    public Color? HeaderColor {
        get => (Color?)GetValue(HeaderColorProperty);
        set => SetValue(HeaderColorProperty, value);
    }
    [TypeConverter(typeof(FontSizeConverter))]
    public double HeaderFontSize {
        get => (double)GetValue(HeaderFontSizeProperty);
        set => SetValue(HeaderFontSizeProperty, value);
    }
    public FontAttributes HeaderFontAttributes {
        get => (FontAttributes)GetValue(HeaderFontAttributesProperty);
        set => SetValue(HeaderFontAttributesProperty, value);
    }
    public string? HeaderFontFamily {
        get => (string?)GetValue(HeaderFontFamilyProperty);
        set => SetValue(HeaderFontFamilyProperty, value);
    }
    public LineBreakMode HeaderLineBreakMode {
        get => (LineBreakMode)GetValue(HeaderLineBreakModeProperty);
        set => SetValue(HeaderLineBreakModeProperty, value);
    }
    public int HeaderMaxLineCount {
        get => (int)GetValue(HeaderMaxLineCountProperty);
        set => SetValue(HeaderMaxLineCountProperty, value);
    }
    public TextDecorations HeaderDecorations {
        get => (TextDecorations)GetValue(HeaderDecorationsProperty);
        set => SetValue(HeaderDecorationsProperty, value);
    }
    public bool ShowSeparator {
        get => (bool)GetValue(ShowSeparatorProperty);
        set => SetValue(ShowSeparatorProperty, value);
    }
    public Color? SeparatorColor {
        get => (Color?)GetValue(SeparatorColorProperty);
        set => SetValue(SeparatorColorProperty, value);
    }
    public double SeparatorThickness {
        get => (double)GetValue(SeparatorThicknessProperty);
        set => SetValue(SeparatorThicknessProperty, value);
    }
    public Thickness SeparatorMargin {
        get => (Thickness)GetValue(SeparatorMarginProperty);
        set => SetValue(SeparatorMarginProperty, value);
    }

    public bool ShowLastItemSeparator {
        get => (bool)GetValue(ShowLastItemSeparatorProperty);
        set => SetValue(ShowLastItemSeparatorProperty, value);
    }
    public double ItemSpacing {
        get => (double)GetValue(ItemSpacingProperty);
        set => SetValue(ItemSpacingProperty, value);
    }

    public IList<FormItemBase> Items => InnerItems;
    /// <summary>
    /// Stays null until `CreateActualAppearanceInstance` runs. `UpdateItemSpacing` and the padding
    /// default read it.
    /// </summary>
    public new FormGroupItemActualAppearance ActualAppearance { get; private set; } = null!;

    public bool FontAutoScalingEnabled {
        get => (bool)GetValue(FontAutoScalingEnabledProperty);
        set => SetValue(FontAutoScalingEnabledProperty, value);
    }

    VerticalStackLayout? itemsLayout;
    /// <summary>
    /// The stack goes at index 1 when a caption already occupies index 0, otherwise at index 0.
    /// Either way it sits ahead of the separator, which is only ever appended.
    /// </summary>
    VerticalStackLayout? ItemsLayout {
        get => itemsLayout;
        set {
            if (ItemsLayout == value) return;

            if (ItemsLayout != null) Children.Remove(ItemsLayout);
            itemsLayout = value;

            if (CaptionLabel != null) {
                Children.Insert(1, value);
            } else {
                Children.Insert(0, value);
            }
        }
    }

    Label? captionLabel;
    /// <summary>
    /// The caption is always inserted at index 0. If the stack was added first, it shifts to index
    /// 1, so the header still comes before the items.
    /// </summary>
    Label? CaptionLabel {
        get => captionLabel;
        set {
            if (CaptionLabel == value) return;

            if (CaptionLabel != null) Children.Remove(CaptionLabel);
            captionLabel = value;

            Children.Insert(0, value);
        }
    }

    DXSeparator? separator;
    /// <summary>
    /// The separator is appended at the end of `Children`, after the caption and the stack.
    /// </summary>
    DXSeparator? Separator {
        get => separator;
        set {
            if (Separator == value) return;

            if (Separator != null) Children.Remove(Separator);
            separator = value;

            Children.Add(value);
        }
    }

    /// <summary>
    /// The nested manager below replaces the default layout with a fixed header, items and
    /// separator order.
    /// </summary>
    protected override ILayoutManager CreateLayoutManager() => new FormGroupItemLayoutManager(this);

    /// <summary>
    /// Add, Remove, Replace and Reset are mirrored into the stack. The last row is captured before the change
    /// so its LastInGroup flag can be cleared if another row becomes last.
    /// </summary>
    void OnItemsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) {
        var oldItem = ItemsLayout.Children.LastOrDefault() as FormItemBase;
        switch (e.Action) {
            case NotifyCollectionChangedAction.Add: {
                // Rows are inserted at the collection's own indices, so the stack order matches
                // `Items`. For example, inserting two items at index 1 puts them at stack
                // positions 1 and 2.
                int insertIndex = e.NewStartingIndex;
                foreach (FormItemBase newItem in e.NewItems!) {
                    ItemsLayout.Children.Insert(insertIndex++, newItem);
                    // A newly added row takes on the group's current font auto-scaling setting.
                    newItem.FontAutoScalingEnabled = FontAutoScalingEnabled;
                }
                break;
            }
            case NotifyCollectionChangedAction.Remove: {
                foreach (FormItemBase oldItem2 in e.OldItems!) {
                    ItemsLayout.Children.Remove(oldItem2);
                    // Clearing the flag here means a removed row keeps no last-row state.
                    oldItem2.LastInGroup = false;
                }
                break;
            }
            case NotifyCollectionChangedAction.Replace: {
                foreach (FormItemBase oldItem3 in e.OldItems!) {
                    ItemsLayout.Children.Remove(oldItem3);
                    oldItem3.LastInGroup = false;
                }
                // Replacement removes the old rows first, then inserts the new ones starting at
                // the same index, so positions are preserved.
                int replaceIndex = e.NewStartingIndex;
                foreach (FormItemBase newItem3 in e.NewItems!) {
                    ItemsLayout.Children.Insert(replaceIndex++, newItem3);
                    newItem3.FontAutoScalingEnabled = FontAutoScalingEnabled;
                }
                break;
            }
            case NotifyCollectionChangedAction.Reset: {
                // The `ToList` snapshot is taken before `Clear`, so every current row has its flag
                // reset. The stack is then rebuilt from `InnerItems` in collection order.
                foreach (var child in ItemsLayout.Children.OfType<FormItemBase>().ToList())
                    child.LastInGroup = false;
                ItemsLayout.Children.Clear();
                foreach (var item in InnerItems) {
                    ItemsLayout.Children.Add(item);
                    item.FontAutoScalingEnabled = FontAutoScalingEnabled;
                }
                break;
            }
        }

        var newItem2 = ItemsLayout.Children.LastOrDefault() as FormItemBase;
        // If the last row did not change, its flag is already correct; adding in the middle of the
        // list takes this early return. When a row is appended, the previous last row is cleared
        // and the new one is flagged.
        if (oldItem == newItem2) return;

        if (oldItem != null)
            oldItem.LastInGroup = false;

        UpdateLastInGroupForLastItem();
    }

    /// <summary>
    /// Two connectors are registered, one for the caption and one for the separator. Their
    /// `setControl` callbacks assign the created controls to `CaptionLabel` and `Separator`, and
    /// those setters place them into `Children`.
    /// </summary>
    protected override void CreateConnectors(IList<IFormItemConnector> connectors) {
        var captionConnector = new FormItemConnector<Label, FormGroupItem>(
            owner: this,
            setControl: (owner, label) => owner.CaptionLabel = (Label)label,
            mapper: HeaderMapper
        );

        var separatorConnector = new FormItemConnector<DXSeparator, FormGroupItem>(
            owner: this,
            setControl: (owner, separator) => owner.Separator = (DXSeparator)separator,
            mapper: SeparatorMapper
        );

        connectors.Add(captionConnector);
        connectors.Add(separatorConnector);
    }

    protected override void CreateActualAppearanceInstance() =>
        ActualAppearance = new FormGroupItemActualAppearance(this);

    protected override void CreateDefaultView() {
        // The stack is created here and the collection handler is attached after it, so only
        // changes made to `InnerItems` after this point are copied into the stack.
        ItemsLayout = new();
        InnerItems.CollectionChanged += OnItemsCollectionChanged;
    }

    protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null) {
        base.OnPropertyChanged(propertyName);
        switch (propertyName) {
            // Toggling `ShowLastItemSeparator` reflags only the current last row, because earlier
            // rows never receive `LastInGroup` from this class.
            case nameof(ShowLastItemSeparator):
                UpdateLastInGroupForLastItem();
                break;
            case nameof(ItemSpacing):
                UpdateItemSpacing();
                break;
        }
    }

    protected override void UpdateAppearance() {
        base.UpdateAppearance();
        // Runs after the base update, since spacing is read from `ActualAppearance.ItemSpacing`,
        // which that update may have changed.
        UpdateItemSpacing();
    }

    /// <summary>
    /// The default padding comes from the resolved appearance rather than a fixed constant.
    /// </summary>
    Thickness IPaddingElement.PaddingDefaultValueCreator() => ActualAppearance.Padding;

    void UpdateItemSpacing() {
        // The guard skips the update when no stack exists yet, before `CreateDefaultView` has run.
        if (ItemsLayout == null) return;

        ItemsLayout.Spacing = ActualAppearance.ItemSpacing;
    }

    void UpdateLastInGroupForLastItem() {
        // The last row's `LastInGroup` is set to the opposite of `ShowLastItemSeparator`. With the
        // default of false, the last row gets `LastInGroup = true`. An empty stack leaves nothing
        // to update.
        if (ItemsLayout.Children.LastOrDefault() is FormItemBase lastItem)
            lastItem.LastInGroup = !ShowLastItemSeparator;
    }

    /// <summary>
    /// Stacks the header, then the items, then the separator, all inside the group's padding. The
    /// separator is the exception: it is arranged against the full outer bounds.
    /// </summary>
    class FormGroupItemLayoutManager : LayoutManager {
        public FormGroupItemLayoutManager(FormGroupItem formGroupItem) : base(formGroupItem) { }

        FormGroupItem FormGroupItem => (FormGroupItem)Layout;

        IView HeaderLabel => FormGroupItem.CaptionLabel!;
        IView ItemsLayout => FormGroupItem.ItemsLayout;
        IView Separator => FormGroupItem.Separator!;
        /// <summary>
        /// Reports false when the control has not been created yet, so a missing header or
        /// separator counts as hidden.
        /// </summary>
        bool IsHeaderVisible => FormGroupItem.CaptionLabel?.IsVisible ?? false;
        bool IsSeparatorVisible => FormGroupItem.Separator?.IsVisible ?? false;

        /// <summary>
        /// Each child is measured against the full constraints, without subtracting the other
        /// children's heights. Width is the larger of header and items, and height is the sum of
        /// all three. Example: header 100×20, items 300×200, separator 1 high and padding 10 on
        /// every side give 320×241 before constraints apply.
        /// </summary>
        public override Size Measure(double widthConstraint, double heightConstraint) {
            var headerSize = IsHeaderVisible
                ? HeaderLabel.Measure(widthConstraint, heightConstraint)
                : Size.Zero;

            var itemsSize = ItemsLayout.Measure(widthConstraint, heightConstraint);

            var separatorSize = IsSeparatorVisible
                ? Separator.Measure(widthConstraint, heightConstraint)
                : Size.Zero;

            var requestedWidth = Math.Max(headerSize.Width, itemsSize.Width);

            var requestedHeight = headerSize.Height + itemsSize.Height + separatorSize.Height;

            var result = new Size(
                requestedWidth + Layout.Padding.HorizontalThickness,
                requestedHeight + Layout.Padding.VerticalThickness
            );

            // Explicit `Width`/`Height` and the minimum and maximum limits are applied here, so
            // the measured 320×241 can be overridden.
            result.Width = ResolveConstraints(widthConstraint, Layout.Width, result.Width, Layout.MinimumWidth, Layout.MaximumWidth);
            result.Height = ResolveConstraints(heightConstraint, Layout.Height, result.Height, Layout.MinimumHeight, Layout.MaximumHeight);

            return result;
        }

        public override Size ArrangeChildren(Rect bounds) {
            var left = bounds.X + Layout.Padding.Left;
            var top = bounds.Y + Layout.Padding.Top;
            var contentWidth = bounds.Width - Layout.Padding.HorizontalThickness;
            // The header gets the full content width and its desired height. The height returned
            // by `Arrange`, plus the label's vertical margin, is added to `top` before the stack
            // is placed.
            var headerHeight = IsHeaderVisible ? HeaderLabel.Arrange(new(
                left, top,
                contentWidth, HeaderLabel.DesiredSize.Height)).Height + HeaderLabel.Margin.VerticalThickness : 0;
            top += headerHeight;

            // The stack is placed directly under the header at its desired height, so spare
            // vertical space stays below it.
            ItemsLayout.Arrange(new(
                left, y: top,
                width: contentWidth, height: ItemsLayout.DesiredSize.Height));

            // The separator is pinned to the bottom of the bounds at full outer width, ignoring
            // padding. If bounds end at y 241 and the separator is 1 high, it is placed at y 240.
            var separatorTop = bounds.Bottom - Separator.DesiredSize.Height;
            if(IsSeparatorVisible)
            {
                Separator.Arrange(new(
                    x: bounds.X, y: separatorTop,
                    width: bounds.Width, height: Separator.DesiredSize.Height));
            }
            // The full bounds size is returned regardless of how much the children actually used.
            return bounds.Size;
        }
    }
}
