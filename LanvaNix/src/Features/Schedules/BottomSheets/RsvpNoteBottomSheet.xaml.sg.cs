/*
 * A bottom sheet for writing a note on an RSVP, exposing the note text and two commands as
 * bindable properties so a page or view model can bind to them. The constructor loads the markup
 * that provides the NoteEditor control used below. When the sheet appears, keyboard focus moves to
 * that editor, and a cancel tap closes the sheet by calling Close.
 */
#pragma warning disable
namespace LanvaNix.Features.Schedules.BottomSheets;

/// <summary>Bottom sheet for viewing/editing RSVP notes.</summary>
public partial class RsvpNoteBottomSheet : global::LanvaNix._Common.Components.BaseDXBottomSheet
{
	/// <summary>The editor text.</summary>
	public static readonly global::Microsoft.Maui.Controls.BindableProperty EditorTextProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("EditorText", typeof(string), typeof(global::LanvaNix.Features.Schedules.BottomSheets.RsvpNoteBottomSheet), (object?)null, global::Microsoft.Maui.Controls.BindingMode.OneWay, (global::Microsoft.Maui.Controls.BindableProperty.ValidateValueDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.BindingPropertyChangedDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.BindingPropertyChangingDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.CoerceValueDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.CreateDefaultValueDelegate?)null);

	/// <summary>The command to execute.</summary>
	public static readonly global::Microsoft.Maui.Controls.BindableProperty CommandProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("Command", typeof(global::System.Windows.Input.ICommand), typeof(global::LanvaNix.Features.Schedules.BottomSheets.RsvpNoteBottomSheet), (object?)null, global::Microsoft.Maui.Controls.BindingMode.OneWay, (global::Microsoft.Maui.Controls.BindableProperty.ValidateValueDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.BindingPropertyChangedDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.BindingPropertyChangingDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.CoerceValueDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.CreateDefaultValueDelegate?)null);

	/// <summary>The cancel Command to execute.</summary>
	public static readonly global::Microsoft.Maui.Controls.BindableProperty CancelCommandProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("CancelCommand", typeof(global::System.Windows.Input.ICommand), typeof(global::LanvaNix.Features.Schedules.BottomSheets.RsvpNoteBottomSheet), (object?)null, global::Microsoft.Maui.Controls.BindingMode.OneWay, (global::Microsoft.Maui.Controls.BindableProperty.ValidateValueDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.BindingPropertyChangedDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.BindingPropertyChangingDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.CoerceValueDelegate?)null, (global::Microsoft.Maui.Controls.BindableProperty.CreateDefaultValueDelegate?)null);

	/// <summary>The editor text.</summary>
	public string EditorText
	{
		// The value lives in the bindable property store, so this accessor and any binding on
		// EditorTextProperty see the same text. The default is null, so the getter returns null
		// until some text is set or bound.
		get => (string)GetValue(EditorTextProperty);
		set => SetValue(EditorTextProperty, value);
	}

	/// <summary>The command to execute.</summary>
	public global::System.Windows.Input.ICommand Command
	{
		// Also null by default. Its binding mode is OneWay, so changes flow from the bound source
		// into the sheet and not back.
		get => (global::System.Windows.Input.ICommand)GetValue(CommandProperty);
		set => SetValue(CommandProperty, value);
	}

	/// <summary>The cancel Command to execute.</summary>
	public global::System.Windows.Input.ICommand CancelCommand
	{
		// Stored and cast the same way as Command, with a null default until a value is assigned.
		get => (global::System.Windows.Input.ICommand)GetValue(CancelCommandProperty);
		set => SetValue(CancelCommandProperty, value);
	}

	/// <summary>Initializes a new <see cref="RsvpNoteBottomSheet"/> instance.</summary>
	public RsvpNoteBottomSheet()
	{
		// This must run before NoteEditor is touched, because it builds the named elements from
		// the markup.
		InitializeComponent();
	}

	protected override void OnAppeared()
	{
		// The editor already exists by now because the constructor ran InitializeComponent, so it
		// can take focus as soon as the sheet shows.
		NoteEditor.Focus();
	}

	/// <summary>
	/// This handler closes the sheet directly and executes neither Command nor CancelCommand.
	/// </summary>
	void OnCancelButtonTapped(object? sender, System.EventArgs e)
	{
		Close();
	}
}
