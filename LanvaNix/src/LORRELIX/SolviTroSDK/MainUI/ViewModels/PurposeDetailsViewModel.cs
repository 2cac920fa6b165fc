/*
 * Backs the details page of one purpose. The constructor stores the JSON and the chosen purpose,
 * and InitialSetup builds PDData only when both are present. Two commands flip the shown state of
 * whichever ConsentModel is passed as the command parameter, then record the new value in
 * TELDANIXHelper's changes list. Consent and legitimate interest are kept in separate states and
 * go to separate helper calls.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORRELIX.SolviTroSDK.MainUI.Models;
using MAUI_With_UI.SolviTroSDK.Helpers;
using Newtonsoft.Json.Linq;

namespace LORRELIX.SolviTroSDK.MainUI.ViewModels
{
    /// <summary>
    /// One purpose of the preference centre with its sub-purposes: the consent and the
    /// legitimate-interest toggles.
    /// </summary>
    public class PurposeDetailsViewModel : ViewModelBase
    {
        readonly JObject _dataForPD;
        readonly ConsentModel _selectedPurpose;

        PurposeDetailsDataModel _pdData;
        public PurposeDetailsDataModel PDData
        {
            get => _pdData;
            set => SetProperty(ref _pdData, value);
        }

        public PurposeDetailsViewModel(JObject dataForPD, ConsentModel selectedPurpose)
        {
            _dataForPD = dataForPD;
            _selectedPurpose = selectedPurpose;
        }

        public void InitialSetup()
        {
            // If either input is null, PDData stays null.
            if (_dataForPD != null && _selectedPurpose != null)
                PDData = new PurposeDetailsDataModel(_dataForPD, _selectedPurpose);
        }

        public ICommand ToggleCommand => new Command(PurposeOnToggle);

        void PurposeOnToggle(object parameter)
        {
            // The toggled item is the command parameter, not _selectedPurpose. Read-only purposes
            // and parameters of any other type are ignored.
            if (parameter is ConsentModel purpose && !purpose.IsReadOnly)
            {
                // The state flips before the helper call, so the helper gets the new value: a
                // switch going from off to on records true.
                purpose.UiControlState = !purpose.UiControlState;
                TELDANIXHelper.UpdateConsentValueForCategoryOnChangesList(purpose.CustomGroupId, purpose.UiControlState);
            }
        }

        public ICommand ToggleLICommand => new Command(LegitimateInterestOnToggle);

        void LegitimateInterestOnToggle(object parameter)
        {
            if (parameter is ConsentModel purpose && !purpose.IsReadOnly)
            {
                // Only the legitimate-interest state changes here. The consent state of the same
                // purpose is left as it is.
                purpose.UiControlState_LI = !purpose.UiControlState_LI;
                TELDANIXHelper.UpdateConsentValueForCategoryLegitimateInterestOnChangesList(purpose.CustomGroupId, purpose.UiControlState_LI);
            }
        }
    }
}
