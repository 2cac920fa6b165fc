using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORRELIX.SolviTroSDK.MainUI.Models;
using MAUI_With_UI.SolviTroSDK.Helpers;
using Newtonsoft.Json.Linq;

namespace LORRELIX.SolviTroSDK.MainUI.ViewModels
{
    /// <summary>
    /// The preference centre: its SDK data (purposes with their consent toggles, the user's DSID)
    /// and the purpose toggles, which go to the SDK's pending changes until the user saves.
    /// </summary>
    public class PreferenceCenterViewModel : ViewModelBase
    {
        readonly JObject _dataForPC, _dsIdInfo;

        PreferenceCenterDataModel _pcData;
        public PreferenceCenterDataModel PCData
        {
            get => _pcData;
            set => SetProperty(ref _pcData, value);
        }

        public PreferenceCenterViewModel(JObject dataForPC, JObject dsIdInfo)
        {
            _dataForPC = dataForPC;
            _dsIdInfo = dsIdInfo;
        }

        public void InitialSetup()
        {
            if (_dataForPC != null)
                PCData = new PreferenceCenterDataModel(_dataForPC, _dsIdInfo);
        }

        /// <summary>
        /// Copies the SDK's new toggle states onto the shown purposes.
        /// </summary>
        public void UpdateGroupsData(JArray groups) => PCData?.UpdateConsentsUI(groups);

        public ICommand ToggleCommand => new Command(PurposeOnToggle);

        void PurposeOnToggle(object parameter)
        {
            if (parameter is ConsentModel purpose && !purpose.IsReadOnly)
            {
                purpose.UiControlState = !purpose.UiControlState;
                TELDANIXHelper.UpdateConsentValueForCategoryOnChangesList(purpose.CustomGroupId, purpose.UiControlState);
            }
        }
    }
}
