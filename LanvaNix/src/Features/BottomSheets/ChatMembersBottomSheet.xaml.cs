/*
 * Bottom sheet whose layout is loaded by InitializeComponent and which exposes a ChannelViewItem
 * as a one-way bindable Channel property for callers or bindings to set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvaNix.Data;
using LanvaNix.Features.Chat;
using LanvaNix.Resources.Strings;
using LanvaNix._Common.Components;

namespace LanvaNix.Features.BottomSheets;

public partial class ChatMembersBottomSheet : BaseDXBottomSheet
{
    public ChatMembersBottomSheet()
    {
        InitializeComponent();
    }

    /// <summary>
    /// One-way binding means changes flow from a binding source into this sheet, not back.
    /// </summary>
    public static readonly BindableProperty ChannelProperty =
    BindableProperty.Create(nameof(Channel),
        typeof(ChannelViewItem),
        typeof(ChatMembersBottomSheet),
        default(ChannelViewItem),
        BindingMode.OneWay);

    public ChannelViewItem Channel
    {
        // Goes through the bindable-property store, so binding updates and direct sets share one
        // value.
        get => (ChannelViewItem)GetValue(ChannelProperty);
        set => SetValue(ChannelProperty, value);
    }
}
