/*
 * Renders a DxChipViewItem into the DevExpress chip element named Chip. When the bound item
 * property changes, the static callback passes the new item to ChangeContent. ChangeContent copies
 * text, font, padding, colors, border, icons and tap command onto that chip. The separate
 * background color property overrides the item's background, but it is only read inside
 * ChangeContent, so changing it alone does not restyle the chip.
 */
using Microsoft.Maui.Controls;
using _Common.Cells.CellComponents;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Utils;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Cells.Models;
using DevExpress.Maui.Editors;

namespace LanvaNix._Common.Components;

public partial class DxChipComponent : DevExpress.Maui.Editors.Chip
{
    public static readonly BindableProperty DxChipViewItemProperty =
        BindableProperty.Create("DxChipViewItem", typeof(DxChipViewItem), typeof(DxChipComponent), defaultValue: null,
        propertyChanged: OnContentChanged, defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty DxChipBackGroundColorProperty =
        BindableProperty.Create("DxChipBackGroundColor", typeof(Color), typeof(DxChipComponent), defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);

    public DxChipComponent()
    {
        InitializeComponent();
    }

    public DxChipViewItem? DxChipViewItem
    {
        get => (DxChipViewItem?)GetValue(DxChipViewItemProperty);
        set => SetValue(DxChipViewItemProperty, value);
    }

    public Color? DxChipBackGroundColor
    {
        get => (Color?)GetValue(DxChipBackGroundColorProperty);
        set => SetValue(DxChipBackGroundColorProperty, value);
    }

    private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // Only non-null DxChipViewItem values are forwarded, so setting the property to null
        // leaves the chip as it was last rendered rather than hiding it.
        if (bindable is DxChipComponent { } dxChipComponent
            && newValue is DxChipViewItem { } dxChipViewItem)
        {
            dxChipComponent.ChangeContent(dxChipViewItem);
        }
    }

    protected virtual void ChangeContent(DxChipViewItem? chipViewItem)
    {
        // Hidden items return before any styling, so the chip keeps its previous text and colors
        // until a visible item arrives.
        if (chipViewItem == null || chipViewItem.ShowChip == false)
        {
            Chip.IsVisible = false;
            return;
        }

        Chip.Text = chipViewItem.Text;
        Chip.TextColor = chipViewItem.TextColor;
        Chip.FontSize = chipViewItem.FontSize;
        Chip.FontAttributes = chipViewItem.FontAttributes;
        Chip.Padding = chipViewItem.Padding;
        // The component-level color wins whenever it is set: a bound red DxChipBackGroundColor
        // shows red whatever the item's BackgroundColor is.
        Chip.BackgroundColor = DxChipBackGroundColor ?? chipViewItem.BackgroundColor;
        Chip.CornerRadius = chipViewItem.CornerRadius;
        Chip.BorderThickness = chipViewItem.BorderThickness;
        Chip.BorderColor = chipViewItem.BorderColor;
        Chip.Icon = chipViewItem.StartIcon;
        Chip.IconColor = chipViewItem.StartIconColor;
        // Bold text gets an icon indent of 3 and any other FontAttributes value gets 4.
        Chip.IconIndent = chipViewItem.FontAttributes == FontAttributes.Bold ? 3 : 4;
        Chip.PressedIconColor = chipViewItem.StartIconColor;
        // StartIconSize defaults to zero, so a non-positive height keeps the chip's existing icon
        // size.
        if (chipViewItem.StartIconSize.Height > 0)
            Chip.IconSize = chipViewItem.StartIconSize;
        Chip.IsIconVisible = Chip.Icon is { IsEmpty: false };
        Chip.RemoveIcon = chipViewItem.EndIcon;
        Chip.RemoveIconColor = chipViewItem.EndIconColor;
        Chip.IsRemoveIconVisible = Chip.RemoveIcon is { IsEmpty: false };
        Chip.PressedRemoveIconColor = chipViewItem.EndIconColor;
        Chip.TapCommand = chipViewItem.TapCommand;
        // Without a tap command, the pressed colors are set equal to the normal ones and the
        // ripple is turned off, so pressing gives no visual feedback.
        if (Chip.TapCommand == null)
        {
            Chip.PressedBackgroundColor = Chip.BackgroundColor;
            Chip.UseRippleEffect = false;
            Chip.PressedTextColor = Chip.TextColor;
            Chip.PressedIconColor = Chip.IconColor;
            Chip.PressedRemoveIconColor = Chip.RemoveIconColor;
        }
        Chip.IsVisible = chipViewItem.ShowChip;
    }
}
