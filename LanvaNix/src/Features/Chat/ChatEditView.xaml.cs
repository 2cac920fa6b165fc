/*
 * A content view exposing two bindable boolean flags, one of which its tap handler toggles.
 */
namespace LanvaNix.Features.Chat;

public partial class ChatEditView : ContentView
{
	public ChatEditView()
	{
		InitializeComponent();
	}

	#region Variables, Properties and Commands
	public bool IsReactionSelected
	{
		get => (bool)GetValue(IsReactionSelectedProperty);
		set => SetValue(IsReactionSelectedProperty, value);
	}

	/// <summary>
	/// With the OneWay default, a value changed by the tap handler stays in this view and is not
	/// written back to a bound source.
	/// </summary>
	public static BindableProperty IsReactionSelectedProperty = BindableProperty.Create(nameof(IsReactionSelected),
		typeof(bool), typeof(ChatEditView), defaultBindingMode: BindingMode.OneWay);

	public bool IsAdmin
	{
		get => (bool)GetValue(IsAdminProperty);
		set => SetValue(IsAdminProperty, value);
	}

	public static BindableProperty IsAdminProperty = BindableProperty.Create(nameof(IsAdmin),
		typeof(bool), typeof(ChatEditView), defaultBindingMode: BindingMode.OneWay);
	#endregion


	#region Methods
	private void ReactionTapped(object sender, TappedEventArgs e)
	{
		// Each tap flips the flag: false becomes true, and a second tap returns it to false.
		IsReactionSelected = !IsReactionSelected;
	}


	#endregion
}
