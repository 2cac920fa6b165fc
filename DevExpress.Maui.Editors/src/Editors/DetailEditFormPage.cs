/*
 * Builds an edit page for one data item. It styles the page in the constructor from the app theme
 * that is current at that moment, and it hides the delete button for new items. Save snapshots the
 * form's editor values, commits the form and asks the view model to save; if saving fails, the
 * snapshot is written back to the editors. The saved flag ties Save to Back, which asks for
 * confirmation only for a new item that has not been saved yet.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls.Xaml;
using DevExpress.Maui.Core;
using DevExpress.Maui.DataForm;
using Microsoft.Maui.Controls;
using System.Globalization;
using Microsoft.Maui.Graphics;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;

namespace DevExpress.Maui.Editors {
    public partial class DetailEditFormPage : ContentPage, IDetailEditFormPage, IDetailFormPage {
        /// <summary>
        /// Set to true only after ViewModel.Save succeeds, and never reset to false. It lets Back
        /// skip the discard prompt.
        /// </summary>
        bool saved;
        public bool IsNewItem { get; }
        /// <summary>
        /// Casts BindingContext, so it throws if a different type is bound and returns null when
        /// nothing is bound.
        /// </summary>
        public DetailEditFormViewModel ViewModel {
            get { return (DetailEditFormViewModel)BindingContext; }
        }
        public DXButton SaveButton => saveButton;
        public DXButton DeleteToolbarButton => deleteToolbarButton;
        public DXButton BackToolbarButton => backToolbarButton;
        public Label TitleLabel => titleLabel;

        public DetailEditFormPage(bool isNewItem) {
            InitializeComponent();
            IsNewItem = isNewItem;
            string text = isNewItem ? EditorLocalizer.GetString(EditorStringId.DetailNewFormPage_Title) : EditorLocalizer.GetString(EditorStringId.DetailEditFormPage_Title);
            TitleLabel.Text = text;
            SaveButton.Content = EditorLocalizer.GetString(EditorStringId.DetailEditFormPage_Save);
            // The theme is read only here, so a theme change after the page is built does not
            // restyle it.
            bool darkTheme = Application.Current.RequestedTheme == AppTheme.Dark;
            Color titlelabelTextColor = darkTheme ? Color.FromArgb("E6E1E5") : Color.FromArgb("1C1B1F");
            Color toolbarButtonPresseBackgroundColor = darkTheme ? Color.FromArgb("1FCAC4D0") : Color.FromArgb("1F49454F");
            Color toolbarButtonDisabledIconColor = darkTheme ? Color.FromArgb("C9C5CA") : Color.FromArgb("484649");
            Color pageBackgroundColor = darkTheme ? Color.FromArgb("1C1B1F") : Color.FromArgb("F4F1F5");
            titleLabel.TextColor = titlelabelTextColor;
            dataFormView.EditorLabelColor = titlelabelTextColor;
            backToolbarButton.Icon = new FileImageSource {
                File = darkTheme ? "dxe_arrow_back_dark.png" : "dxe_arrow_back.png",
            };
            backToolbarButton.IconColor = titlelabelTextColor;
            backToolbarButton.PressedIconColor = titlelabelTextColor;
            backToolbarButton.PressedBackgroundColor = toolbarButtonPresseBackgroundColor;
            deleteToolbarButton.Icon = new FileImageSource {
                File = darkTheme ? "dxe_delete_dark.png" : "dxe_delete.png"
            };
            deleteToolbarButton.IconColor = titlelabelTextColor;
            deleteToolbarButton.PressedIconColor = titlelabelTextColor;            
            deleteToolbarButton.DisabledIconColor = toolbarButtonDisabledIconColor;
            deleteToolbarButton.PressedBackgroundColor = toolbarButtonPresseBackgroundColor;
            BackgroundColor = pageBackgroundColor;
            // A new item has nothing to delete, so the delete button is both hidden and disabled.
            if(isNewItem) {
                deleteToolbarButton.IsVisible = false;
                deleteToolbarButton.IsEnabled = false;
            }
        }

        void OnSaveButtonClicked(object sender, EventArgs e) {
            // Holds each item's pre-commit value so the editors can be put back if the save fails.
            Dictionary<DataFormItem, object> values = new Dictionary<DataFormItem, object>();
            foreach(var item in dataFormView.Items) {
                values[item] = item.GetValue();
            }
            dataFormView.Commit();
            if(ViewModel.Save()) {
                saved = true;
                return;
            } 
            // Writes the snapshot back to the editors after a failed save, undoing any changes
            // that Commit made to them.
            foreach(var item in dataFormView.Items) {
                item.SetValue(values[item]);
            }
        }

        async void OnBackToolbarButtonClicked(object sender, EventArgs e) {
            bool discard = false;
            if(IsNewItem && !saved) {
                // DisplayAlert returns true for its accept button, which is labelled "Cancel"
                // here. Tapping "Cancel" keeps the page open, and tapping "Discard" returns false,
                // so the page closes.
                discard = await DisplayAlert("Discard changes?", "You will lose changes you made on this page.", "Cancel", "Discard");
            }
            if(!discard) {
                ViewModel.Close();
                return;
            }
        }

        /// <summary>
        /// Replaces the localized title that the constructor set.
        /// </summary>
        void IDetailFormPage.SetTitleLabelText(string text) {
            titleLabel.Text = text;
        }

        void IDetailEditFormPage.SetSaveButtonText(string text) {
            saveButton.Content = text;
        }
    }

    class InverseBoolConverter : IValueConverter {
        /// <summary>
        /// Throws if value is null or not a bool.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(bool)value;
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }
}
