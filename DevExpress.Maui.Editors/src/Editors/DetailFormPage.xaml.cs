/*
 * Code-behind for a detail-form page that colours its title, data form and toolbar buttons for the
 * light or dark theme when it is built, and then follows whichever DetailFormViewModel is set as
 * its binding context. It listens to that view model's property changes, so that a new Item which
 * cannot raise change notifications of its own makes the data form reset its editors. The back
 * button asks the view model to close, and the IDetailFormPage interface lets callers replace the
 * title text.
 */
using DevExpress.Maui.Core;
using System.ComponentModel;

namespace DevExpress.Maui.Editors {
    public partial class DetailFormPage : ContentPage, IDetailFormPage {
        public DevExpress.Maui.Core.DetailFormViewModel ViewModel { get; private set; }
        public DXButton EditToolbarButton { get { return editToolbarButton; } }
        public DXButton DeleteToolbarButton { get { return deleteToolbarButton; } }
        public DXButton BackToolbarButton { get { return backToolbarButton; } }
        public Label TitleLabel { get { return titleLabel; } }

        public DetailFormPage() {
            InitializeComponent();
            TitleLabel.Text = EditorLocalizer.GetString(EditorStringId.DetailFormPage_Title);

            // The theme is read only once, here, so a later change of RequestedTheme does not
            // recolour an existing page.
            bool isDark = Application.Current.RequestedTheme == Microsoft.Maui.ApplicationModel.AppTheme.Dark;
            var titleTextColor = isDark ? Color.FromArgb("#E6E1E5") : Color.FromArgb("#1C1B1F");
            var pressedBackgroundColor = isDark ? Color.FromArgb("#1FCAC4D0") : Color.FromArgb("#1F49454F");
            var pageBackgroundColor = isDark ? Color.FromArgb("#1C1B1F") : Color.FromArgb("#F4F1F5");
            var deletedIconColor = isDark ? Color.FromArgb("#C9C5CA") : Color.FromArgb("#484649");

            titleLabel.TextColor = titleTextColor;

            dataFormView.EditorLabelColor = titleTextColor;

            backToolbarButton.Icon = new FileImageSource {
                File = isDark ? "dxe_arrow_back_dark.png" : "dxe_arrow_back.png"
            };
            backToolbarButton.IconColor = titleTextColor;
            backToolbarButton.PressedIconColor = titleTextColor;
            backToolbarButton.PressedBackgroundColor = pressedBackgroundColor;

            deleteToolbarButton.Icon = new FileImageSource {
                File = isDark ? "dxe_delete_dark.png" : "dxe_delete.png"
            };
            deleteToolbarButton.IconColor = titleTextColor;
            deleteToolbarButton.PressedIconColor = titleTextColor;
            // The same disabled colour is also applied to the edit button below.
            deleteToolbarButton.DisabledIconColor = deletedIconColor;
            deleteToolbarButton.PressedBackgroundColor = pressedBackgroundColor;

            editToolbarButton.Icon = new FileImageSource {
                File = isDark ? "dxe_edit_dark.png" : "dxe_edit.png"
            };
            editToolbarButton.IconColor = titleTextColor;
            editToolbarButton.PressedIconColor = titleTextColor;
            editToolbarButton.DisabledIconColor = deletedIconColor;
            editToolbarButton.PressedBackgroundColor = pressedBackgroundColor;

            BackgroundColor = pageBackgroundColor;
        }

        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            // Detaching from the previous view model before swapping stops it from keeping this
            // page alive through the event and from resetting editors for the wrong item. If the
            // new context is not a DetailFormViewModel, ViewModel becomes null and nothing is
            // attached.
            if (ViewModel != null)
                (ViewModel as System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= new PropertyChangedEventHandler(ViewModelOnPropertyChanged);
            ViewModel = BindingContext as DevExpress.Maui.Core.DetailFormViewModel;
            if (ViewModel != null)
                (ViewModel as System.ComponentModel.INotifyPropertyChanged).PropertyChanged += new PropertyChangedEventHandler(ViewModelOnPropertyChanged);
        }
        void ViewModelOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e) {
            // Only an Item that does not implement INotifyPropertyChanged triggers a reset.
            // ViewModel is non-null here, because the handler is only attached to a non-null view
            // model.
            if (e.PropertyName == "Item" && !(ViewModel.Item is INotifyPropertyChanged))
                dataFormView.ResetEditors();
        }

        void OnBackToolbarButtonClicked(object sender, EventArgs e) {
            // Does nothing when the binding context is not a DetailFormViewModel.
            ViewModel?.Close();
        }
        /// <summary>
        /// Explicit implementation, reachable only through IDetailFormPage; it replaces the
        /// localized default title set in the constructor.
        /// </summary>
        void IDetailFormPage.SetTitleLabelText(string text) {
            titleLabel.Text = text;
        }
    }
}
