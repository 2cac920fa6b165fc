/*
 * Holds one first-party cookie entry. Only UiControlState notifies the view.
 * Unsaved_UiControlState is a plain property and raises nothing when it is set.
 */
using LORRELIX.SolviTroSDK.MainUI.ViewModels;

namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class FirstPartyCookieModel: ViewModelBase
    {
        private bool _UiControlState;
        public string Name { get; set; }
        public string GroupNameMobile { get; set; }
        public string OptanonGroupId { get; set; }
        public string Parent { get; set; }
        public string SdkId { get; set; }
        public string Description { get; set; }
        public bool ShowToggle { get; set; }
        public bool ShowAlwaysActive { get; set; }
        /// <summary>
        /// Kept apart from UiControlState and never synced with it here, so the two can differ.
        /// </summary>
        public bool Unsaved_UiControlState { get; set; }
        public bool UiControlState { get { return _UiControlState; } set { if (_UiControlState != value) { _UiControlState = value; OnPropertyChanged(nameof(UiControlState)); } } }
    }
}
