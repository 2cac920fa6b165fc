/*
 * Reusable view exposing a chat channel and its participant list as bindable properties for its
 * XAML layout.
 */
namespace LanvaNix.Features.Chat;

public partial class ChatMembersView : ContentView
{
	/// <summary>
	/// Defaults to null and registers no change callback, so only XAML bindings react to new
	/// values.
	/// </summary>
	public static BindableProperty ChannelProperty = BindableProperty.Create("Channel", typeof(ChannelViewItem), typeof(ChatMembersView), null, BindingMode.OneWay, null, null);
	/// <summary>
	/// A plain List raises no change events, so bindings update only when a new list is assigned,
	/// not when items are added.
	/// </summary>
	public static BindableProperty MemberListProperty = BindableProperty.Create("MemberList", typeof(List<ChatParticipantViewItem>), typeof(ChatMembersView), null, BindingMode.OneWay, null, null);

	public ChatMembersView()
	{
		InitializeComponent();
	}
	public ChannelViewItem Channel
	{
		get => (ChannelViewItem) GetValue(ChannelProperty);
		set => SetValue(ChannelProperty, value);
	}
	public List<ChatParticipantViewItem> MemberList
	{
		get => (List<ChatParticipantViewItem>) GetValue(MemberListProperty);
		set => SetValue(MemberListProperty, value);
	}
}
