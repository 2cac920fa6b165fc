/*
 * Registers the collection view with a MAUI app builder and defines how its item appearance is set
 * and resolved. The CollectionViewItemAppearance classes store values a user assigns through
 * bindable properties, with one object each for ordinary, selected and group items.
 * ZenbeDorActualAppearance reads those objects and the ZenbeDor control's own properties. For each
 * value it hands GetValue a fallback: a theme scheme color, a padding that depends on the device,
 * or a fixed number. Its separator getters pick either the newer ZenbeDor separator properties or
 * the older item border properties. SwipeItemActualAppearance does the same for one swipe item,
 * and because every getter is expression-bodied, each read re-evaluates the current theme.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Hosting;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui {
    /// <summary>
    /// Holds the builder hook that the app calls while it configures its MauiAppBuilder.
    /// </summary>
    public static class MauiAppBuilderExtensions_CollectionView {
        /// <summary>
        /// Performs the platform registration and returns the same builder unchanged, so the call
        /// can be chained with other builder extensions. It adds nothing else to the builder.
        /// </summary>
        public static MauiAppBuilder UseDevExpressCollectionView(this MauiAppBuilder builder) {
            DevExpress.iOS.ListView.Registrar.Register();
            return builder;
        }
    }
}
namespace DevExpress.Maui.CollectionView {
    /// <summary>
    /// Holds the user-set appearance values for one kind of list item. Values that are never
    /// assigned keep their registered defaults, such as null, 0.0 or an empty Thickness, and
    /// ZenbeDorActualAppearance replaces them with theme or device defaults.
    /// </summary>
    public class CollectionViewItemAppearance : Core.AppearanceBase {
        /// <summary>
        /// Registrar typed to this class. Every property below is created through it with a default
        /// value and a RaiseChanged callback typed to this class and the property's value type.
        /// </summary>
        static readonly Core.Internal.BPRegistrar<CollectionViewItemAppearance> registrar = new();
        public static readonly BindableProperty BackgroundColorProperty =
            registrar.Create<Microsoft.Maui.Graphics.Color>(nameof(BackgroundColor), null, RaiseChanged<CollectionViewItemAppearance, Microsoft.Maui.Graphics.Color>);
        /// <summary>
        /// Still read by ZenbeDorActualAppearance as the item separator color when the control has
        /// no item template and its own separator color is unassigned.
        /// </summary>
        [System.Obsolete("Use ZenbeDor.ItemSeparatorColor or ZenbeDor.GroupItemSeparatorColor instead. This member is obsolete since v23.2 and may stop working in upcoming releases.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static readonly BindableProperty BorderColorProperty =
            registrar.Create<Microsoft.Maui.Graphics.Color>(nameof(BorderColor), null, RaiseChanged<CollectionViewItemAppearance, Microsoft.Maui.Graphics.Color>);
        /// <summary>
        /// Its registered default is 0.0, but the fallback passed to the actual appearance's legacy
        /// border-thickness getters is 1.0.
        /// </summary>
        [System.Obsolete("Use ZenbeDor.ItemSeparatorThickness or ZenbeDor.GroupItemSeparatorThickness instead. This member is obsolete since v23.2 and may stop working in upcoming releases.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static readonly BindableProperty BorderThicknessProperty =
            registrar.Create(nameof(BorderThickness), 0.0, RaiseChanged<CollectionViewItemAppearance, double>);
        public static readonly BindableProperty ContentPaddingProperty =
            registrar.Create(nameof(ContentPadding), new Thickness(), RaiseChanged<CollectionViewItemAppearance, Thickness>);
        /// <summary>
        /// A 0.0 default stands for an unassigned size. The actual appearance passes 14.0 as the
        /// fallback for ordinary, selected and group items alike.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty =
            registrar.Create(nameof(FontSize), 0.0, RaiseChanged<CollectionViewItemAppearance, double>);
        public static readonly BindableProperty TextColorProperty =
            registrar.Create<Microsoft.Maui.Graphics.Color>(nameof(TextColor), null, RaiseChanged<CollectionViewItemAppearance, Microsoft.Maui.Graphics.Color>);
        /// <summary>
        /// Null is also the fallback the actual appearance passes for every item kind, so an
        /// unassigned family still reads as null through ZenbeDorActualAppearance.
        /// </summary>
        public static readonly BindableProperty FontFamilyProperty =
            registrar.Create<string>(nameof(FontFamily), null, RaiseChanged<CollectionViewItemAppearance, string>);
        public static readonly BindableProperty FontAttributesProperty =
            registrar.Create(nameof(FontAttributes), FontAttributes.None, RaiseChanged<CollectionViewItemAppearance, FontAttributes>);
        public Microsoft.Maui.Graphics.Color BackgroundColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }
        [System.Obsolete("Use ZenbeDor.ItemSeparatorColor or ZenbeDor.GroupItemSeparatorColor instead. This member is obsolete since v23.2 and may stop working in upcoming releases.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Microsoft.Maui.Graphics.Color BorderColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }
        [System.Obsolete("Use ZenbeDor.ItemSeparatorThickness or ZenbeDor.GroupItemSeparatorThickness instead. This member is obsolete since v23.2 and may stop working in upcoming releases.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double BorderThickness {
            get { return (double)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }
        public Thickness ContentPadding {
            get { return (Thickness)GetValue(ContentPaddingProperty); }
            set { SetValue(ContentPaddingProperty, value); }
        }
        /// <summary>
        /// The converter lets XAML give a named font size as well as a plain number.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(FontSizeConverter))]
        public double FontSize {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }
        public Microsoft.Maui.Graphics.Color TextColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
        public string FontFamily {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }
        public FontAttributes FontAttributes {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }
        internal static void Init() { }
    }
    /// <summary>
    /// Adds no members, so the actual appearance reads a selected item's values through the
    /// CollectionViewItemAppearance property keys.
    /// </summary>
    public class CollectionViewSelectedItemAppearance : CollectionViewItemAppearance {
    }
    /// <summary>
    /// Adds a caption margin that only group items use. It needs its own registrar because the
    /// property is registered on this subclass.
    /// </summary>
    public class CollectionViewGroupItemAppearance : CollectionViewItemAppearance {
        static readonly Core.Internal.BPRegistrar<CollectionViewGroupItemAppearance> registrar = new();
        public static readonly BindableProperty CaptionMarginProperty =
            registrar.Create(nameof(CaptionMargin), new Thickness(), RaiseChanged<CollectionViewGroupItemAppearance, Thickness>);
        public Thickness CaptionMargin {
            get { return (Thickness)GetValue(CaptionMarginProperty); }
            set { SetValue(CaptionMarginProperty, value); }
        }
    }
    /// <summary>
    /// Each getter passes GetValue either the control or one of its three item appearance objects,
    /// plus a fallback. Nothing is cached, so each read re-evaluates the theme scheme and, for
    /// paddings and margins, DeviceInfo.
    /// </summary>
    public class ZenbeDorActualAppearance : Core.Internal.ActualAppearanceBase, Core.Internal.IPickerContainerActualAppearance {
        /// <summary>
        /// Because the constructor is internal, code outside the assembly cannot create an
        /// instance.
        /// </summary>
        internal ZenbeDorActualAppearance(ZenbeDor owner) : base(owner) { }
        /// <summary>
        /// This cast relies on the constructor accepting only a ZenbeDor owner.
        /// </summary>
        protected override ZenbeDor Element => (ZenbeDor)base.Element;
        /// <summary>
        /// Reads the control's own VisualElement background rather than an item appearance. Its
        /// fallback is DXColor.Default instead of a theme color.
        /// </summary>
        public Microsoft.Maui.Graphics.Color BackgroundColor => GetValue(VisualElement.BackgroundColorProperty, DXColor.Default);
        public Microsoft.Maui.Graphics.Color IndicatorColor => GetValue(ZenbeDor.IndicatorColorProperty, DevExpress.Maui.Core.ThemeManager.Theme.Scheme.Primary);
        /// <summary>
        /// This is OnSurface with its alpha replaced by 0.12. The picker selected item background
        /// below uses the same expression.
        /// </summary>
        public Microsoft.Maui.Graphics.Color RippleColor => GetValue(ZenbeDor.RippleColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12));
        /// <summary>
        /// The fallbacks differ by item kind: ordinary items use Surface, selected items use
        /// SurfaceContainerHighest and group items use SurfaceContainer.
        /// </summary>
        public Microsoft.Maui.Graphics.Color ItemBackgroundColor => GetValue(Element.ItemAppearance, CollectionViewItemAppearance.BackgroundColorProperty, ThemeManager.Theme.Scheme.Surface);
        [System.Obsolete("Use ZenbeDor.ItemSeparatorColor instead. This member is obsolete since v23.2 and may stop working in upcoming releases.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Microsoft.Maui.Graphics.Color ItemBorderColor => GetValue(Element.ItemAppearance, CollectionViewItemAppearance.BorderColorProperty, ThemeManager.Theme.Scheme.OutlineVariant);
        /// <summary>
        /// The legacy path is taken only when ItemTemplate is null and ItemSeparatorColor was never
        /// set on the control. In that case the color comes from ItemAppearance.BorderColor.
        /// Otherwise the control's own property is read with OutlineVariant as its fallback.
        /// </summary>
        public Microsoft.Maui.Graphics.Color ItemSeparatorColor =>
            (Element.ItemTemplate == null && !Element.IsSet(ZenbeDor.ItemSeparatorColorProperty)) ? ItemBorderColor : GetValue(ZenbeDor.ItemSeparatorColorProperty, ThemeManager.Theme.Scheme.OutlineVariant);
        public Microsoft.Maui.Graphics.Color ItemTextColor => GetValue(Element.ItemAppearance, CollectionViewItemAppearance.TextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        /// <summary>
        /// The explicit string type argument is needed because a bare null fallback gives the
        /// compiler nothing to infer T from.
        /// </summary>
        public string ItemFontFamily => GetValue<string>(Element.ItemAppearance, CollectionViewItemAppearance.FontFamilyProperty, null);
        public double ItemFontSize => GetValue(Element.ItemAppearance, CollectionViewItemAppearance.FontSizeProperty, 14.0);
        public FontAttributes ItemFontAttributes => GetValue(Element.ItemAppearance, CollectionViewItemAppearance.FontAttributesProperty, FontAttributes.None);
        [System.Obsolete("Use ZenbeDor.ItemSeparatorThickness instead. This member is obsolete since v23.2 and may stop working in upcoming releases.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double ItemBorderThickness => GetValue(Element.ItemAppearance, CollectionViewItemAppearance.BorderThicknessProperty, 1.0);
        /// <summary>
        /// The branch mirrors the separator color, but the two fallbacks differ. With no template
        /// and nothing set, the result goes through ItemBorderThickness and its fallback of 1.0.
        /// Once an ItemTemplate is assigned, the fallback becomes 0.0 unless ItemSeparatorThickness
        /// is set.
        /// </summary>
        public double ItemSeparatorThickness =>
            (Element.ItemTemplate == null && !Element.IsSet(ZenbeDor.ItemSeparatorThicknessProperty)) ? ItemBorderThickness : GetValue(ZenbeDor.ItemSeparatorThicknessProperty, 0.0);
        /// <summary>
        /// The fallback argument is computed before GetValue runs, so DeviceInfo is queried on
        /// every read even when a padding is assigned.
        /// </summary>
        public Thickness ItemContentPadding => GetValue(Element.ItemAppearance, CollectionViewItemAppearance.ContentPaddingProperty, GetItemContentPadding());
        /// <summary>
        /// SelectedItemAppearance is read with the base class keys, which apply because the
        /// selected appearance type derives from CollectionViewItemAppearance.
        /// </summary>
        public Microsoft.Maui.Graphics.Color SelectedItemBackgroundColor => GetValue(Element.SelectedItemAppearance, CollectionViewItemAppearance.BackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainerHighest);
        [System.Obsolete("This member is obsolete since v23.2 and may stop working in upcoming releases.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Microsoft.Maui.Graphics.Color SelectedItemBorderColor => GetValue(Element.SelectedItemAppearance, CollectionViewItemAppearance.BorderColorProperty, ThemeManager.Theme.Scheme.OutlineVariant);
        [System.Obsolete("This member is obsolete since v23.2 and may stop working in upcoming releases.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double SelectedItemBorderThickness => GetValue(Element.SelectedItemAppearance, CollectionViewItemAppearance.BorderThicknessProperty, 1.0);
        public Thickness SelectedItemContentPadding => GetValue(Element.SelectedItemAppearance, CollectionViewItemAppearance.ContentPaddingProperty, GetItemContentPadding());
        public Microsoft.Maui.Graphics.Color SelectedItemTextColor => GetValue(Element.SelectedItemAppearance, CollectionViewItemAppearance.TextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        public string SelectedItemFontFamily => GetValue<string>(Element.SelectedItemAppearance, CollectionViewItemAppearance.FontFamilyProperty, null);
        public double SelectedItemFontSize => GetValue(Element.SelectedItemAppearance, CollectionViewItemAppearance.FontSizeProperty, 14.0);
        public FontAttributes SelectedItemFontAttributes => GetValue(Element.SelectedItemAppearance, CollectionViewItemAppearance.FontAttributesProperty, FontAttributes.None);
        public Microsoft.Maui.Graphics.Color GroupItemBackgroundColor => GetValue(Element.GroupItemAppearance, CollectionViewItemAppearance.BackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainer);
        [System.Obsolete("Use GroupItemSeparatorColor instead. This member is obsolete since v23.2 and may stop working in upcoming releases.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Microsoft.Maui.Graphics.Color GroupItemBorderColor => GetValue(Element.GroupItemAppearance, CollectionViewItemAppearance.BorderColorProperty, ThemeManager.Theme.Scheme.OutlineVariant);
        /// <summary>
        /// Group separators test GroupHeaderTemplate rather than ItemTemplate. They fall back to
        /// the group appearance border color when neither that template nor GroupItemSeparatorColor
        /// is set.
        /// </summary>
        public Microsoft.Maui.Graphics.Color GroupItemSeparatorColor =>
            (Element.GroupHeaderTemplate == null && !Element.IsSet(ZenbeDor.GroupItemSeparatorColorProperty)) ? GroupItemBorderColor : GetValue(ZenbeDor.GroupItemSeparatorColorProperty, ThemeManager.Theme.Scheme.OutlineVariant);
        [System.Obsolete("Use GroupItemSeparatorThickness instead. This member is obsolete since v23.2 and may stop working in upcoming releases.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double GroupItemBorderThickness => GetValue(Element.GroupItemAppearance, CollectionViewItemAppearance.BorderThicknessProperty, 1.0);
        /// <summary>
        /// The fallbacks follow the item separator pattern: 1.0 through the legacy border thickness
        /// when no header template and no explicit value exist, otherwise 0.0.
        /// </summary>
        public double GroupItemSeparatorThickness =>
            (Element.GroupHeaderTemplate == null && !Element.IsSet(ZenbeDor.GroupItemSeparatorThicknessProperty)) ? GroupItemBorderThickness : GetValue(ZenbeDor.GroupItemSeparatorThicknessProperty, 0.0);
        public Microsoft.Maui.Graphics.Color GroupItemTextColor => GetValue(Element.GroupItemAppearance, CollectionViewItemAppearance.TextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        public string GroupItemFontFamily => GetValue<string>(Element.GroupItemAppearance, CollectionViewItemAppearance.FontFamilyProperty, null);
        public double GroupItemFontSize => GetValue(Element.GroupItemAppearance, CollectionViewItemAppearance.FontSizeProperty, 14.0);
        public FontAttributes GroupItemFontAttributes => GetValue(Element.GroupItemAppearance, CollectionViewItemAppearance.FontAttributesProperty, FontAttributes.None);
        public Thickness GroupItemContentPadding => GetValue(Element.GroupItemAppearance, CollectionViewItemAppearance.ContentPaddingProperty, GetGroupItemContentPadding());
        /// <summary>
        /// This is the only getter that uses the key declared on CollectionViewGroupItemAppearance.
        /// Its fallback margin depends on the device.
        /// </summary>
        public Thickness GroupItemCaptionMargin => GetValue(Element.GroupItemAppearance, CollectionViewGroupItemAppearance.CaptionMarginProperty, GetGroupItemCaptionMargin());
        /// <summary>
        /// These explicit interface members return fixed values. They can be reached only through
        /// IPickerContainerActualAppearance, not through the public surface of this class. Here 27
        /// is the left and right padding and 30 the top and bottom.
        /// </summary>
        Thickness Core.Internal.IPickerContainerActualAppearance.ButtonPanelPadding => new Thickness(27, 30, 27, 30);
        Thickness Core.Internal.IPickerContainerActualAppearance.ButtonPanelBoxModeNonePadding => new Thickness(15, 18, 15, 18);
        Microsoft.Maui.Graphics.Color Core.Internal.IPickerContainerActualAppearance.PickerPopupBackgroundColor => ThemeManager.Theme.Scheme.SurfaceContainerLow;
        Microsoft.Maui.Graphics.Color Core.Internal.IPickerContainerActualAppearance.PickerTitleColor => ThemeManager.Theme.Scheme.OnSurface;
        Microsoft.Maui.Graphics.Color Core.Internal.IPickerContainerActualAppearance.PickerPageBackgroundColor => ThemeManager.Theme.Scheme.Surface;
        Microsoft.Maui.Graphics.Color Core.Internal.IPickerContainerActualAppearance.PickerBottomSheetBackgroundColor => ThemeManager.Theme.Scheme.SurfaceContainerLow;
        Microsoft.Maui.Graphics.Color Core.Internal.IPickerContainerActualAppearance.PickerItemTextColor => ThemeManager.Theme.Scheme.OnSurface;
        /// <summary>
        /// The two-argument Thickness gives 18 on the left and right and 14 on the top and bottom.
        /// </summary>
        Thickness Core.Internal.IPickerContainerActualAppearance.PickerItemPadding => new Thickness(18, 14);
        double Core.Internal.IPickerContainerActualAppearance.PickerItemFontSize => 14.0;
        Microsoft.Maui.Graphics.Color Core.Internal.IPickerContainerActualAppearance.PickerSelectedItemBackgroundColor => ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12);
        Microsoft.Maui.Graphics.Color Core.Internal.IPickerContainerActualAppearance.PickerSelectedItemTextColor => ThemeManager.Theme.Scheme.OnSurface;
        /// <summary>
        /// Only the top margin varies. Phones get 3.0 on Android and 4.5 elsewhere; other idioms
        /// get 0.5 on Android and 2.5 elsewhere. For example, a tablet that is not Android gets (0,
        /// 2.5, 0, 0).
        /// </summary>
        Thickness GetGroupItemCaptionMargin() {
            if(DeviceInfo.Idiom == DeviceIdiom.Phone)
                return DeviceInfo.Platform == DevicePlatform.Android ? new Thickness(0.0, 3.0, 0.0, 0.0) : new Thickness(0.0, 4.5, 0.0, 0.0);
            else
                return DeviceInfo.Platform == DevicePlatform.Android ? new Thickness(0.0, 0.5, 0.0, 0.0) : new Thickness(0.0, 2.5, 0.0, 0.0);
        }
        /// <summary>
        /// A phone gets 19 horizontally and 20 vertically. Any other idiom, such as a tablet or
        /// desktop, gets 21 and 24. Ordinary and selected items share this fallback.
        /// </summary>
        Thickness GetItemContentPadding() {
            return DeviceInfo.Idiom == DeviceIdiom.Phone ? new Thickness(19.0, 20.0, 19.0, 20.0) : new Thickness(21.0, 24.0, 21.0, 24.0);
        }
        /// <summary>
        /// Group rows are narrower at the sides than ordinary items: 14 instead of 19 on a phone
        /// and 16 instead of 21 elsewhere. Their vertical padding is 20 on a phone and 23
        /// elsewhere.
        /// </summary>
        Thickness GetGroupItemContentPadding() {
            return DeviceInfo.Idiom == DeviceIdiom.Phone ? new Thickness(14.0, 20.0, 14.0, 20.0) : new Thickness(16.0, 23.0, 16.0, 23.0);
        }
    }
    /// <summary>
    /// Resolves a swipe item's appearance in the same way, reading the owner's properties with
    /// theme or fixed fallbacks.
    /// </summary>
    public class SwipeItemActualAppearance : Core.Internal.ActualAppearanceBase {
        /// <summary>
        /// The constructor takes only SwipeItemBase, which is what makes the Element cast on the
        /// next line hold.
        /// </summary>
        internal SwipeItemActualAppearance(SwipeItemBase owner) : base(owner) { }
        protected override SwipeItemBase Element => (SwipeItemBase)base.Element;
        /// <summary>
        /// The background falls back to Primary and the text to OnPrimary, so text read through the
        /// fallbacks is paired with its background color.
        /// </summary>
        public Microsoft.Maui.Graphics.Color BackgroundColor => GetValue(SwipeItemBase.BackgroundColorProperty, ThemeManager.Theme.Scheme.Primary);
        /// <summary>
        /// The text, font size, font family and font attribute getters use keys declared on
        /// SwipeContainerItem, while Element is typed as SwipeItemBase.
        /// </summary>
        public Microsoft.Maui.Graphics.Color TextColor => GetValue(SwipeContainerItem.FontColorProperty, ThemeManager.Theme.Scheme.OnPrimary);
        public double FontSize => GetValue(SwipeContainerItem.FontSizeProperty, 14.0);
        /// <summary>
        /// The size falls back to 100.0 when the item does not set one.
        /// </summary>
        public double Size => GetValue(SwipeItemBase.SizeProperty, 100.0);
        public string FontFamily => GetValue<string>(SwipeContainerItem.FontFamilyProperty, null);
        public FontAttributes FontAttributes => GetValue(SwipeContainerItem.FontAttributesProperty, FontAttributes.None);
    }
}
