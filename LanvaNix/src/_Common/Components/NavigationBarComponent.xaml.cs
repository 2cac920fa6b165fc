using CommunityToolkit.Maui.Behaviors;
using System.Windows.Input;

namespace LanvaNix._Common.Components;

public partial class NavigationBarComponent : Grid
{
	#region Bindable Properties

	/// <summary>
	/// All properties default to null; the constructor supplies the back-button values.
	/// </summary>
	public static readonly BindableProperty LeftButtonTextProperty =
		BindableProperty.Create(
			nameof(LeftButtonText),
			typeof(string),
			typeof(NavigationBarComponent),
			defaultValue: null
		);

	public static readonly BindableProperty RightButtonTextProperty =
		BindableProperty.Create(
			nameof(RightButtonText),
			typeof(string),
			typeof(NavigationBarComponent),
			defaultValue: null
		);

	public static readonly BindableProperty TitleProperty =
		BindableProperty.Create(
			nameof(Title),
			typeof(string),
			typeof(NavigationBarComponent),
			defaultValue: null
		);

	public static readonly BindableProperty LeftButtonIconProperty =
		BindableProperty.Create(
			nameof(LeftButtonIcon),
			typeof(ImageSource),
			typeof(NavigationBarComponent),
			defaultValue: null
		);

	public static readonly BindableProperty RightButtonIconProperty =
		BindableProperty.Create(
			nameof(RightButtonIcon),
			typeof(ImageSource),
			typeof(NavigationBarComponent),
			defaultValue: null
		);

	public static readonly BindableProperty LeftButtonCommandProperty =
		BindableProperty.Create(
			nameof(LeftButtonCommand),
			typeof(ICommand),
			typeof(NavigationBarComponent),
			defaultValue: null
		);

	public static readonly BindableProperty RightButtonCommandProperty =
		BindableProperty.Create(
			nameof(RightButtonCommand),
			typeof(ICommand),
			typeof(NavigationBarComponent),
			defaultValue: null
		);
	#endregion

	#region Properties
	public string LeftButtonText
	{
		get => (string)GetValue(LeftButtonTextProperty);
		set => SetValue(LeftButtonTextProperty, value);
	}

	public string RightButtonText
	{
		get => (string)GetValue(RightButtonTextProperty);
		set => SetValue(RightButtonTextProperty, value);
	}

	public string Title
	{
		get => (string)GetValue(TitleProperty);
		set => SetValue(TitleProperty, value);
	}

	public ImageSource LeftButtonIcon
	{
		get => (ImageSource)GetValue(LeftButtonIconProperty);
		set => SetValue(LeftButtonIconProperty, value);
	}

	public ImageSource RightButtonIcon
	{
		get => (ImageSource)GetValue(RightButtonIconProperty);
		set => SetValue(RightButtonIconProperty, value);
	}

	public ICommand LeftButtonCommand
	{
		get => (ICommand)GetValue(LeftButtonCommandProperty);
		set => SetValue(LeftButtonCommandProperty, value);
	}

	public ICommand RightButtonCommand
	{
		get => (ICommand)GetValue(RightButtonCommandProperty);
		set => SetValue(RightButtonCommandProperty, value);
	}
	#endregion
	public NavigationBarComponent()
	{
		// Defaults are set after InitializeComponent so the x:Reference bindings already exist and
		// pick them up through property change.
		InitializeComponent();

		// Default action pops one level in the Shell route; a page not reached through Shell
		// navigation has nothing to go back to. A binding or caller that sets LeftButtonCommand
		// later replaces this default.
		LeftButtonCommand = new Command(async () => await Shell.Current.GoToAsync(".."));

		LeftButtonIcon = Services.ImageResourceManager.Instance.ChevronLeft;
		LeftButtonText = "Back";

		// Null text and icon leave the right button with no visible content, though it still
		// occupies the Auto column.
		RightButtonText = null;
		RightButtonIcon = null;

		// Title stays empty until a page sets it; the label spans all three columns so it stays
		// centred whatever the button widths.
		Title = null;
	}
}
