/*
 * A reusable content view that exposes a title, placeholder, editor text, button captions and two
 * commands as bindable properties, so a page can configure it through bindings. The constructor
 * loads the markup, and FocusEditor then lets the host page move keyboard focus into the inner
 * editor. Each property wrapper only reads or writes its backing BindableProperty, so the markup
 * sees bindings and direct assignments alike.
 */
namespace LanvaNix._Common.Components;

using CommunityToolkit.Mvvm.Input;

public partial class EditorComponent : ContentView
{
	public EditorComponent()
	{
		// InitializeComponent creates the named Editor element, so FocusEditor only works after
		// this constructor has run.
		this.InitializeComponent();
	}

    // Bindable Properties
    public static BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(EditorComponent), default(string), BindingMode.OneWay);

    public string Title
    {
        get => (string)this.GetValue(TitleProperty);
        set => this.SetValue(TitleProperty, value);
    }

    /// <summary>
    /// Calling this before the view is on screen may have no visible effect, because the platform
    /// can only focus a displayed control.
    /// </summary>
    public void FocusEditor() => this.Editor.Focus();

    public static BindableProperty EditorPlaceholderProperty =
        BindableProperty.Create(nameof(EditorPlaceholder), typeof(string), typeof(EditorComponent), default(string), BindingMode.OneWay);

    public string EditorPlaceholder
    {
        get => (string)this.GetValue(EditorPlaceholderProperty);
        set => this.SetValue(EditorPlaceholderProperty, value);
    }

    /// <summary>
    /// With OneWay as the default, text typed into the editor does not flow back to a bound source
    /// unless the consumer's binding asks for TwoWay.
    /// </summary>
    public static BindableProperty EditorTextProperty =
        BindableProperty.Create(nameof(EditorText), typeof(string), typeof(EditorComponent), default(string), BindingMode.OneWay);

    public string EditorText
    {
        get => (string)this.GetValue(EditorTextProperty);
        set => this.SetValue(EditorTextProperty, value);
    }

    /// <summary>
    /// Unlike the other text properties, which default to null, the cancel caption falls back to
    /// "Cancel" when nothing is bound.
    /// </summary>
    public static BindableProperty CancelTextProperty =
        BindableProperty.Create(nameof(CancelText), typeof(string), typeof(EditorComponent), "Cancel", BindingMode.OneWay);

    public string CancelText
    {
        get => (string)this.GetValue(CancelTextProperty);
        set => this.SetValue(CancelTextProperty, value);
    }

    public static BindableProperty ConfirmTextProperty =
        BindableProperty.Create(nameof(ConfirmText), typeof(string), typeof(EditorComponent), default(string), BindingMode.OneWay);

    public string ConfirmText
    {
        get => (string)this.GetValue(ConfirmTextProperty);
        set => this.SetValue(ConfirmTextProperty, value);
    }

    public static BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(IRelayCommand), typeof(EditorComponent), default(IRelayCommand), BindingMode.OneWay);

    public IRelayCommand Command
    {
        get => (IRelayCommand)this.GetValue(CommandProperty);
        set => this.SetValue(CommandProperty, value);
    }

    public static BindableProperty CancelCommandProperty =
        BindableProperty.Create(nameof(CancelCommand), typeof(IRelayCommand), typeof(EditorComponent), default(IRelayCommand), BindingMode.OneWay);

    public IRelayCommand CancelCommand
    {
        get => (IRelayCommand)this.GetValue(CancelCommandProperty);
        set => this.SetValue(CancelCommandProperty, value);
    }
}
