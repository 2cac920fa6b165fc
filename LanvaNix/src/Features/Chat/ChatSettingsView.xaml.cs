/*
 * Chat settings panel whose code-behind exposes a channel and a notifications flag as bindable
 * properties for XAML, and opens bottom sheets from tap handlers. Each handler builds a new sheet
 * and resolves the bottom-sheet service from Locator on every tap.
 */
namespace LanvaNix.Features.Chat;

using BottomSheets;
using Library.Maui;
using Services;

public partial class ChatSettingsView
{
    public static readonly BindableProperty ChannelProperty = BindableProperty.Create(
        nameof(Channel),
        typeof(ChannelViewItem),
        typeof(ChatSettingsView));

    public static readonly BindableProperty NotificationsEnabledProperty = BindableProperty.Create(
        nameof(NotificationsEnabled),
        typeof(bool),
        typeof(ChatSettingsView));

    public ChannelViewItem Channel
    {
        get => (ChannelViewItem)this.GetValue(ChannelProperty);
        set => this.SetValue(ChannelProperty, value);
    }

    public bool NotificationsEnabled
    {
        get => (bool)this.GetValue(NotificationsEnabledProperty);
        set => this.SetValue(NotificationsEnabledProperty, value);
    }
    
    public ChatSettingsView()
    {
        InitializeComponent();
    }

    void OnMembersTapped(object sender, TappedEventArgs e)
    {
        // The sheet gets Channel as it is at tap time, and later changes here are not pushed to an
        // open sheet.
        var bs = new ChatMembersBottomSheet
        {
            Channel = Channel
        };
        
        Locator.GetService<IBottomSheetsService>().Show(bs);
    }

    void Gallery_Tapped(object sender, TappedEventArgs e)
    {
        // Unlike the members sheet, this one is given no channel.
        var bs = new ChatGalleryBottomSheet();
        
        Locator.GetService<IBottomSheetsService>().Show(bs);
    }
}
