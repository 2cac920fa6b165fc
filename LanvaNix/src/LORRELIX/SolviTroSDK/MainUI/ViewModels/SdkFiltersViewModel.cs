/*
 * Holds the state of a filter sheet. The constructor stores a JSON settings object and a source
 * tag, and copies the supplied filter options into a bindable collection. InitialSetup must then
 * be called to pull colors, font sizes and button texts from that JSON into change-notifying
 * string properties. Which JSON keys are read depends on the source tag, so the same view can be
 * styled for either caller. Tapping an option flips the IsSelected flag of the option with the
 * same OptanonGroupId. The JSON object and source tag are static, so every instance reads whatever
 * the most recent constructor call stored.
 */
using Newtonsoft.Json.Linq;
using LORRELIX.SolviTroSDK.MainUI.Models;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace LORRELIX.SolviTroSDK.MainUI.ViewModels
{
    public class SdkFiltersViewModel : ViewModelBase
    {
        /// <summary>
        /// Static, so shared by all instances: each constructor call replaces the value for every
        /// live instance, and InitialSetup reads whatever is stored at that moment.
        /// </summary>
        static JObject _data;
        static string _from;
        /// <summary>
        /// Source tags compared by value against _from. A tag that matches neither leaves every
        /// styling property unset (null).
        /// </summary>
        const string _fromVendorList = "fromVendorList";
        const string _fromPC = "fromPC";

        public SdkFiltersViewModel(JObject data, List<FilterOptionModel> filtersApplied, string from)
        {
            _data = data;
            _from = from;

            // Copies the caller's list into a new collection, so adding or removing options here
            // does not change the caller's list. The option objects themselves are the same
            // references.
            FilterOptions = new ObservableCollection<FilterOptionModel>(filtersApplied);
        }

        /// <summary>
        /// Nothing here is set by the constructor, so this must run after construction. Each read
        /// uses ?. and ??, so a missing key gives an empty string rather than null. A null _data
        /// skips both branches and leaves the properties null.
        /// </summary>
        public void InitialSetup()
        {
            if (_data != null && _from == _fromVendorList)
            {
                // In this branch, background, texts, title color and title font size come from
                // vendor-list keys. The save-button, divider and description keys are the same
                // ones the other branch reads.
                BackgroundColor = _data["vendorListBackgroundColorCalculated"]?.ToString() ?? string.Empty;
                CancelButtonText = _data["cancelFiltersText"]?.ToString() ?? string.Empty;
                ApplyFiltersText = _data["applyFiltersText"]?.ToString() ?? string.Empty;
                TextsFontColor = _data["listItemTitleTextColorCalculated"]?.ToString() ?? string.Empty;
                ApplyChangesTextColor = _data["savePreferencesButtonTextColorCalculated"]?.ToString() ?? string.Empty;
                ApplyChangesBackgroundColor = _data["savePreferencesButtonColorCalculated"]?.ToString() ?? string.Empty;
                ApplyChangesFontSize = _data["savePreferencesButtonFontSize"]?.ToString() ?? string.Empty;
                ApplyChangesCornerRadius = _data["savePreferencesButtonBorderRadius"]?.ToString() ?? string.Empty;
                TextsFontSize = _data["listItemTitleFontSize"]?.ToString() ?? string.Empty;
                LineBreakColor = _data["lineBreakColor"]?.ToString() ?? string.Empty;
                DescriptionTextColor = _data["descriptionTextColorCalculated"]?.ToString() ?? string.Empty;
            }
            else if (_data != null && _from == _fromPC)
            {
                // Fills the same properties as the vendor-list branch. Here background, cancel and
                // apply texts, item color and font size come from purpose-list and sdklist keys.
                BackgroundColor = _data["backgroundColorCalculated"]?.ToString() ?? string.Empty;
                CancelButtonText = _data["sdklistCancelFiltersText"]?.ToString() ?? string.Empty;
                ApplyFiltersText = _data["sdklistApplyFiltersText"]?.ToString() ?? string.Empty;
                TextsFontColor = _data["purposeListItemTitleTextColorCalculated"]?.ToString() ?? string.Empty;
                ApplyChangesTextColor = _data["savePreferencesButtonTextColorCalculated"]?.ToString() ?? string.Empty;
                ApplyChangesBackgroundColor = _data["savePreferencesButtonColorCalculated"]?.ToString() ?? string.Empty;
                ApplyChangesFontSize = _data["savePreferencesButtonFontSize"]?.ToString() ?? string.Empty;
                ApplyChangesCornerRadius = _data["savePreferencesButtonBorderRadius"]?.ToString() ?? string.Empty;
                TextsFontSize = _data["purposeListTitleFontSize"]?.ToString() ?? string.Empty;
                LineBreakColor = _data["lineBreakColor"]?.ToString() ?? string.Empty;
                DescriptionTextColor = _data["descriptionTextColorCalculated"]?.ToString() ?? string.Empty;
            }
        }

        #region Colors and Text properties

        /// <summary>
        /// Each property in this region stores the value and raises a change notification under its
        /// own name so bound controls refresh. There is no equality check, so assigning the same
        /// value still notifies.
        /// </summary>
        string _backgroundColor;
        public string BackgroundColor
        {
            get { return _backgroundColor; }
            set
            {
                _backgroundColor = value;
                OnPropertyChanged(nameof(BackgroundColor));
            }
        }

        string _cancelButtonText;
        public string CancelButtonText
        {
            get { return _cancelButtonText; }
            set
            {
                _cancelButtonText = value;
                OnPropertyChanged(nameof(CancelButtonText));
            }
        }

        string _textFontSize;
        public string TextsFontSize
        {
            get { return _textFontSize; }
            set
            {
                _textFontSize = value;
                OnPropertyChanged(nameof(TextsFontSize));
            }
        }

        string _applyFiltersText;
        public string ApplyFiltersText
        {
            get { return _applyFiltersText; }
            set
            {
                _applyFiltersText = value;
                OnPropertyChanged(nameof(ApplyFiltersText));
            }
        }

        string _textsFontColor;
        public string TextsFontColor
        {
            get { return _textsFontColor; }
            set
            {
                _textsFontColor = value;
                OnPropertyChanged(nameof(TextsFontColor));
            }
        }

        /// <summary>
        /// Auto-property that raises no property-change notice. Only additions and removals inside
        /// the collection are reported, through ObservableCollection.
        /// </summary>
        public ObservableCollection<FilterOptionModel> FilterOptions { get; set; }

        string _applyChangesTextColor;
        public string ApplyChangesTextColor
        {
            get { return _applyChangesTextColor; }
            set
            {
                _applyChangesTextColor = value;
                OnPropertyChanged(nameof(ApplyChangesTextColor));
            }
        }

        string _applyChangesBackgroundColor;
        public string ApplyChangesBackgroundColor
        {
            get { return _applyChangesBackgroundColor; }
            set
            {
                _applyChangesBackgroundColor = value;
                OnPropertyChanged(nameof(ApplyChangesBackgroundColor));
            }
        }

        string _applyChangesFontSize;
        public string ApplyChangesFontSize
        {
            get { return _applyChangesFontSize; }
            set
            {
                _applyChangesFontSize = value;
                OnPropertyChanged(nameof(ApplyChangesFontSize));
            }
        }

        string _applyChangesCornerRadius;
        public string ApplyChangesCornerRadius
        {
            get { return _applyChangesCornerRadius; }
            set
            {
                _applyChangesCornerRadius = value;
                OnPropertyChanged(nameof(ApplyChangesCornerRadius));
            }
        }

        string _lineBreakColor;
        public string LineBreakColor
        {
            get { return _lineBreakColor; }
            set
            {
                _lineBreakColor = value;
                OnPropertyChanged(nameof(LineBreakColor));
            }
        }

        string _descriptionTextColor;
        public string DescriptionTextColor
        {
            get { return _descriptionTextColor; }
            set
            {
                _descriptionTextColor = value;
                OnPropertyChanged(nameof(DescriptionTextColor));
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Each read of this property builds a new Command that forwards the tapped item to
        /// PurposeOnToggle.
        /// </summary>
        public ICommand SdkTapped => new Command((parameter) =>
        {
            PurposeOnToggle(parameter);
        });

        /// <summary>
        /// Finds the option in FilterOptions with the tapped item's OptanonGroupId and sets its
        /// IsSelected to the opposite of the tapped item's flag. When the tapped item is that same
        /// instance, this is a plain toggle, e.g. false becomes true. Parameters of any other type
        /// are ignored.
        /// </summary>
        internal void PurposeOnToggle(object parameter)
        {
            if (parameter is FilterOptionModel sdkSelected)
            {
                var filterSelected = FilterOptions.FirstOrDefault(sdk => sdk.OptanonGroupId == sdkSelected.OptanonGroupId);
                filterSelected.IsSelected = !sdkSelected.IsSelected;
            }
        }

        #endregion
    }
}
