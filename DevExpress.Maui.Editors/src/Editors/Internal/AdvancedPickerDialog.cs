/*
 * Pairs a picker view with an OK/Cancel/Clear footer inside a popup and exposes the popup's
 * layout, scrim, animation and button styling as plain properties. Each setter caches its value in
 * a field and forwards it to the popup or the buttons. Button and background setters only cache
 * while the target controls do not exist yet. UpdateFooterContent builds the grid and footer from
 * those cached fields, either as default buttons or from the owner's template. Popup events are
 * re-raised, and each footer command raises OkClicked, CancelClicked or ClearClicked, so
 * subscribers decide what a click does.
 */
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.ComponentModel;

namespace DevExpress.Maui.Editors.Internal {
    public abstract class AdvancedPickerDialog<TPicker> where TPicker : View {
        /// <summary>
        /// Created once in the constructor; every alignment, margin, scrim and animation setter
        /// writes straight to it.
        /// </summary>
        readonly DXPopup popup;
        /// <summary>
        /// The footer fields stay null until UpdateFooterContent builds the default footer, and are
        /// reset to null when a template supplies the buttons instead, so every setter that touches
        /// them checks for null first.
        /// </summary>
        DXDockLayout buttonsLayout;
        DXButton okButton;
        DXButton cancelButton;
        DXButton clearButton;
        Grid mainLayout;
        Color backgroundColor;
        PopupHorizontalAlignment horizontalAlignment;
        PopupVerticalAlignment verticalAlignment;
        Thickness margin;
        Color scrimColor;
        bool allowScrim;
        TimeSpan animationDuration;
        Color buttonBackgroundColor;
        Color buttonTextColor;
        bool fontAutoScalingEnabled;
        Color buttonPressedBackgroundColor;
        bool isClearButtonVisible;
        Command okCommand;
        Command cancelCommand;
        Command clearCommand;
        /// <summary>
        /// Starts true, unlike the other flags, so the clear button is enabled by default.
        /// </summary>
        bool isClearButtonEnabled = true;

        /// <summary>
        /// The picker is parented to the popup right away, before any grid exists to hold it.
        /// </summary>
        protected AdvancedPickerDialog(TPicker popupContent) {
            popup = new DXPopup();
            Picker = popupContent;
            Picker.Parent = popup;
            // These go through the property setters, so each one is forwarded to the popup; Margin
            // = 16 converts to a uniform 16-unit Thickness.
            VerticalAlignment = PopupVerticalAlignment.Center;
            HorizontalAlignment = PopupHorizontalAlignment.Center;
            AnimationDuration = TimeSpan.FromMilliseconds(300);
            Margin = 16;
            AllowScrim = true;
            popup.Opening += OnOpening;
            popup.Opened += OnOpened;
            popup.Closing += OnClosing;
            popup.Closed += OnClosed;
            // The commands only raise events; nothing here closes the popup or commits a value.
            okCommand = new Command(() => OkClicked?.Invoke(this, EventArgs.Empty));
            cancelCommand = new Command(() => CancelClicked?.Invoke(this, EventArgs.Empty));
            clearCommand = new Command(() => ClearClicked?.Invoke(this, EventArgs.Empty));
        }
        /// <summary>
        /// Before UpdateFooterContent runs, only the field changes; the new grid picks it up when
        /// it is built.
        /// </summary>
        public Color BackgroundColor {
            get => backgroundColor;
            set {
                if(backgroundColor == value)
                    return;
                backgroundColor = value;
                if (mainLayout == null)
                    return;
                UpdateBackgroundColor();
            }
        }
        public PopupHorizontalAlignment HorizontalAlignment {
            get => horizontalAlignment;
            set {
                if(horizontalAlignment == value)
                    return;
                horizontalAlignment = value;
                UpdateHorizontalAlignment();
            }
        }
        public PopupVerticalAlignment VerticalAlignment {
            get => verticalAlignment;
            set {
                if(verticalAlignment == value)
                    return;
                verticalAlignment = value;
                UpdateVerticalAlignment();
            }
        }
        public Thickness Margin {
            get => margin;
            set {
                if (margin == value)
                    return;
                margin = value;
                UpdateMargin();
            }
        }
        public Color ScrimColor {
            get => scrimColor;
            set {
                if(scrimColor == value)
                    return;
                scrimColor = value;
                UpdateScrimColor();
            }
        }
        public bool AllowScrim {
            get => allowScrim;
            set {
                if(allowScrim == value)
                    return;
                allowScrim = value;
                UpdateAllowScrim();
            }
        }
        public TimeSpan AnimationDuration {
            get => animationDuration;
            set {
                if(animationDuration == value)
                    return;
                animationDuration = value;
                UpdateAnimationDuration();
            }
        }
        public Color ButtonBackgroundColor {
            get => buttonBackgroundColor;
            set {
                if(buttonBackgroundColor == value)
                    return;
                buttonBackgroundColor = value;
                // All three buttons are checked because the update methods use each of them. Under
                // a template footer they are null, so the value is only cached.
                if (okButton == null || cancelButton == null || clearButton == null)
                    return;
                UpdateButtonBackground();
            }
        }
        public Color ButtonTextColor {
            get => buttonTextColor;
            set {
                if(buttonTextColor == value)
                    return;
                buttonTextColor = value;
                if (okButton == null || cancelButton == null || clearButton == null)
                    return;
                UpdateButtonTextColor();
            }
        }
        public bool FontAutoScalingEnabled {
            get => fontAutoScalingEnabled;
            set {
                if(fontAutoScalingEnabled == value)
                    return;
                fontAutoScalingEnabled = value;
                if (okButton == null || cancelButton == null || clearButton == null)
                    return;
                UpdateFontAutoScalingEnabled();
            }
        }
        public Color ButtonPressedBackgroundColor {
            get => buttonPressedBackgroundColor;
            set {
                if(buttonPressedBackgroundColor == value)
                    return;
                buttonPressedBackgroundColor = value;
                if (okButton == null || cancelButton == null || clearButton == null)
                    return;
                UpdateButtonPressedBackgroundColor();
            }
        }
        public bool IsClearButtonVisible {
            get => isClearButtonVisible;
            set {
                if(isClearButtonVisible == value)
                    return;
                isClearButtonVisible = value;
                // While the buttons are not built, the cached value reaches the clear button
                // through its IsVisible initializer.
                if (clearButton == null)
                    return;
                UpdateIsClearButtonVisible();
            }
        }
        public bool IsClearButtonEnabled {
            get => isClearButtonEnabled;
            set {
                if(isClearButtonEnabled == value)
                    return;
                isClearButtonEnabled = value;
                if (clearButton == null)
                    return;
                UpdateIsClearButtonEnabled();
            }
        }
        /// <summary>
        /// Passes straight through to the popup, whose open and close events come back through the
        /// handlers below.
        /// </summary>
        public bool IsOpen {
            get => popup.IsOpen;
            set => popup.IsOpen = value;
        }
        public TPicker Picker { get; }
        internal View Popup => popup;

        public event CancelEventHandler Opening;
        public event EventHandler Opened;
        public event CancelEventHandler Closing;
        public event EventHandler Closed;

        public event EventHandler OkClicked;
        public event EventHandler CancelClicked;
        public event EventHandler ClearClicked;

        /// <summary>
        /// Rebuilds the whole layout on every call. The picker is taken out of the previous grid
        /// before it goes into the new one. Row 0 (star) holds the picker, and row 1 (auto) holds
        /// the footer.
        /// </summary>
        public void UpdateFooterContent(DateEdit owner) {
            mainLayout?.Children.Remove(Picker);
            var rowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Star }, new RowDefinition { Height = GridLength.Auto } };
            mainLayout = new Grid { RowDefinitions = rowDefinitions };
            mainLayout.BackgroundColor = backgroundColor;
            mainLayout.Children.Add(Picker);
            // The default footer docks Clear on the left and places Cancel then OK in a stack on
            // the right.
            if (owner.PickerButtonAreaTemplate == null) {
                okButton = new DXButton { VerticalOptions = LayoutOptions.End, FontAttributes = FontAttributes.Bold, BackgroundColor = buttonBackgroundColor, TextColor = buttonTextColor, PressedTextColor = buttonTextColor, FontSize = 14, Margin = new Thickness(8, 0, 24, 16), Padding = new Thickness(10), ButtonType = DXButtonType.Colored };
                cancelButton = new DXButton { VerticalOptions = LayoutOptions.End, FontAttributes = FontAttributes.Bold, BackgroundColor = buttonBackgroundColor, TextColor = buttonTextColor, PressedTextColor = buttonTextColor, FontSize = 14, Margin = new Thickness(0, 0, 0, 16), Padding = new Thickness(10), ButtonType = DXButtonType.Colored };
                clearButton = new DXButton { IsVisible = IsClearButtonVisible, VerticalOptions = LayoutOptions.End, FontAttributes = FontAttributes.Bold, BackgroundColor = buttonBackgroundColor, TextColor = buttonTextColor, PressedTextColor = buttonTextColor, FontSize = 14, Margin = new Thickness(24, 0, 8, 16), Padding = new Thickness(10), ButtonType = DXButtonType.Colored };
                var stackLayout = new DXStackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.End, Children = { cancelButton, okButton } };
                // With StretchLastItem false, the right-hand stack keeps its natural width instead
                // of filling the space left by the clear button.
                buttonsLayout = new DXDockLayout { StretchLastItem = false, Children = { clearButton, stackLayout } };              
                DXDockLayout.SetDock(clearButton, Dock.Left);
                DXDockLayout.SetDock(stackLayout, Dock.Right);
                Grid.SetRow(buttonsLayout, 1);
                mainLayout.Children.Add(buttonsLayout);
                okButton.Content = EditorLocalizer.GetString(EditorStringId.DateEdit_Picker_OK);
                cancelButton.Content = EditorLocalizer.GetString(EditorStringId.DateEdit_Picker_CANCEL);
                clearButton.Content = EditorLocalizer.GetString(EditorStringId.DateEdit_Picker_CLEAR);
                okButton.Command = okCommand;
                cancelButton.Command = cancelCommand;
                clearButton.Command = clearCommand;
                // The initializers do not set enabled state or pressed background, so those cached
                // values are applied here.
                UpdateIsClearButtonEnabled();
                UpdateButtonPressedBackgroundColor();
            } else {
                // With the buttons nulled, later button styling setters only cache their values.
                okButton = null; cancelButton = null; clearButton = null; buttonsLayout = null;
                var buttonAreaView = owner.PickerButtonAreaTemplate.CreateContent();
                var viewModel = new DateEditPickerButtonAreaViewModel(okCommand, cancelCommand, clearCommand, owner);
                // Content that is not a VisualElement is not added, and no button fields are set.
                if (buttonAreaView is not VisualElement buttonArea)
                    return;
                Grid.SetRow(buttonArea, 1);
                mainLayout.Children.Add(buttonArea);
                // The view model carries the same three commands, so buttons bound in a template
                // raise the same OkClicked, CancelClicked and ClearClicked events as the default
                // footer.
                buttonArea.BindingContext = viewModel;
            }
            popup.Content = mainLayout;
        }
        /// <summary>
        /// The popup is passed on as sender, along with the same CancelEventArgs instance, so a
        /// subscriber's Cancel flag lands on the popup's own args.
        /// </summary>
        void OnOpening(object sender, CancelEventArgs e) {
            Opening?.Invoke(sender, e);
        }
        void OnOpened(object sender, EventArgs e) {
            Opened?.Invoke(sender, e);
        }
        void OnClosing(object sender, CancelEventArgs e) {
            Closing?.Invoke(sender, e);
        }
        void OnClosed(object sender, EventArgs e) {
            Closed?.Invoke(sender, e);
        }

        private void UpdateFontAutoScalingEnabled() {
            okButton.FontAutoScalingEnabled = fontAutoScalingEnabled;
            cancelButton.FontAutoScalingEnabled = fontAutoScalingEnabled;
            clearButton.FontAutoScalingEnabled = fontAutoScalingEnabled;
        }
        void UpdateBackgroundColor() {
            mainLayout.BackgroundColor = BackgroundColor;
            // The popup surface is colored too, not only the grid.
            Popup.BackgroundColor = BackgroundColor;
        }
        void UpdateButtonBackground() {
            okButton.BackgroundColor = ButtonBackgroundColor;
            cancelButton.BackgroundColor = ButtonBackgroundColor;
            clearButton.BackgroundColor = ButtonBackgroundColor;
        }
        void UpdateButtonTextColor() {
            okButton.TextColor = ButtonTextColor;
            cancelButton.TextColor = ButtonTextColor;
            clearButton.TextColor = ButtonTextColor;
            // Pressed text color tracks the normal text color, so the text does not change while a
            // button is pressed.
            okButton.PressedTextColor = ButtonTextColor;
            cancelButton.PressedTextColor = ButtonTextColor;
            clearButton.PressedTextColor = ButtonTextColor;
        }
        void UpdateButtonPressedBackgroundColor() {
            // Transparent is treated as "no pressed color" and clears the property rather than
            // painting a transparent highlight.
            if (ButtonPressedBackgroundColor == Colors.Transparent) {
                okButton.PressedBackgroundColor = null;
                cancelButton.PressedBackgroundColor = null;
                clearButton.PressedBackgroundColor = null;
            } else {
                okButton.PressedBackgroundColor = ButtonPressedBackgroundColor;
                cancelButton.PressedBackgroundColor = ButtonPressedBackgroundColor;
                clearButton.PressedBackgroundColor = ButtonPressedBackgroundColor;
            }
        }
        void UpdateIsClearButtonVisible() {
            clearButton.IsVisible = IsClearButtonVisible;
        }
        void UpdateIsClearButtonEnabled() {
            clearButton.IsEnabled = IsClearButtonEnabled;
        }
        void UpdateHorizontalAlignment() {
            popup.HorizontalAlignment = HorizontalAlignment;
        }
        void UpdateVerticalAlignment() {
            popup.VerticalAlignment = VerticalAlignment;
        }
        void UpdateMargin() {
            popup.Margin = Margin;
        }
        void UpdateScrimColor() {
            popup.ScrimColor = ScrimColor;
        }
        void UpdateAllowScrim() {
            popup.AllowScrim = AllowScrim;
        }
        void UpdateAnimationDuration() {
            popup.AnimationDuration = AnimationDuration;
        }
    }
    /// <summary>
    /// A concrete dialog whose picker is a new DXCalendar.
    /// </summary>
    public class AdvancedDatePickerDialog : AdvancedPickerDialog<DXCalendar> {
        public AdvancedDatePickerDialog() : base(new DXCalendar()) { }
    }
}
