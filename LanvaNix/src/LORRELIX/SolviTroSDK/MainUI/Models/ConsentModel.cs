/*
 * Holds the display text, layout values, toggle states and grouping links for one consent group
 * row that a view binds to. Only the two toggle states raise change notifications through
 * ViewModelBase, so a bound view refreshes on their changes alone. Every other property is a plain
 * auto-property, and a change to one after binding does not reach the view by itself.
 */
using LORRELIX.SolviTroSDK.MainUI.ViewModels;

namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class ConsentModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for the main toggle state. It starts false until a value is set.
        /// </summary>
        private bool _uiControlState;
        /// <summary>
        /// Backing field for the second toggle state, handled the same way as the main one.
        /// </summary>
        private bool _uiControlState_LI;

        public string GroupNameMobile { get; set; }
        public FormattedString GroupDescription { get; set; }
        public string DescriptionLegal { get; set; }
        public string VendorsCount { get; set; }
        public bool IsReadOnly { get; set; }
        public bool ShowAlwaysActiveLabel { get; set; }
        /// <summary>
        /// The setter raises PropertyChanged only when the value really changes. Setting true on a
        /// field that already holds true does nothing, which avoids loops between a bound switch
        /// and this property.
        /// </summary>
        public bool UiControlState { get { return _uiControlState; } set { if (_uiControlState != value) { _uiControlState = value; OnPropertyChanged(nameof(UiControlState)); } } }
        /// <summary>
        /// This setter follows the same change-only notification rule as UiControlState, but for
        /// the second toggle.
        /// </summary>
        public bool UiControlState_LI { get { return _uiControlState_LI; } set { if (_uiControlState_LI != value) { _uiControlState_LI = value; OnPropertyChanged(nameof(UiControlState_LI)); } } }
        public string CustomGroupId { get; set; }
        public string OptanonGroupId { get; set; }
        public string Type { get; set; }
        public string Parent { get; set; }
        /// <summary>
        /// Used as a plain number. Nothing here keeps it in step with the length of any list.
        /// </summary>
        public int ChildernCount { get; set; }
        public bool IsParent { get; set; }
        /// <summary>
        /// Never initialized here, so this stays null until it is assigned.
        /// </summary>
        public List<FirstPartyCookieModel> FirstPartyCookies { get; set; }
        public bool IsIabPurpose { get; set; }
        public bool ShowSDKListLink { get; set; }
        public bool ParentShowSubgroup { get; set; }
        public bool ParentShowSubgroupDescription { get; set; }
        public bool HasConsentOptOut { get; set; }
        public bool ShowConsentLabel { get; set; }
        /// <summary>
        /// This is a MAUI Thickness value, applied as a margin by whatever binds to it.
        /// </summary>
        public Thickness MarginBottomParentP { get; set; }
        public bool ShowVendorCount { get; set; }
        public bool ParentShowSubgroupToggle { get; set; }
        public bool HasLegIntOptOut { get; set; }
        public bool ShowLegIntToggle { get; set; }
        public List<string> IabIllustrations { get; set; }
        public bool ShowIabIllustrationLink { get; set; }
        public bool ShowInPopup { get; set; }
        public bool ShowInPopupNonIAB { get; set; }
        public string Order { get; set; }
        public bool ShowSubgroup { get; set; }
        public bool ShowSubgroupDescription { get; set; }
        public bool ShowSubgroupToggle { get; set; }
        public string GroupDescriptionOTT { get; set; }
        public string GroupNameOTT { get; set; }
        public string GroupName { get; set; }
        public List<string> GeneralVendorsIds { get; set; }
        public List<string> Hosts { get; set; }
        public string PurposeId { get; set; }
        public string GroupId { get; set; }
        public string Status { get; set; }
        public bool IsDntEnabled { get; set; }
        public bool IsGpcEnabled { get; set; }
        public int SortOrder { get; set; }
        public int ChildernFPCCount { get; set; }
        public int FPCCount { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// These two MAUI GridLength values size the columns of the row's layout grid.
        /// </summary>
        public GridLength GridFirstHalf { get; set; }
        public GridLength GridSecondHalf { get; set; }
    }
}
