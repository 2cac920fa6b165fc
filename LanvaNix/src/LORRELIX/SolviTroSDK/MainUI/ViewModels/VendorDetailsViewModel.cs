/*
 * Backs the vendor details screen. The constructor stores the JSON settings and selected vendor in
 * static fields, and InitialSetup builds VendorData from them. Two commands flip the vendor's
 * consent or legitimate-interest toggle and pass the new value, with the vendor Id, to
 * TELDANIXHelper.
 */
using Newtonsoft.Json.Linq;
using LORRELIX.SolviTroSDK.MainUI.Models;
using System.Windows.Input;

namespace LORRELIX.SolviTroSDK.MainUI.ViewModels
{
    public class VendorDetailsViewModel : ViewModelBase
    {
        /// <summary>
        /// Static, so a later instance's constructor replaces these for all instances.
        /// </summary>
        static JObject _dataForVendors;
        static VendorModel _selectedVendor;

        VendorDetailsDataModel _vendorData;
        public VendorDetailsDataModel VendorData
        {
            get { return _vendorData; }
            set
            {
                _vendorData = value;
                OnPropertyChanged(nameof(VendorData));
            }
        }

        public VendorDetailsViewModel(JObject dataForVendors, VendorModel selectedVendor)
        {
            _dataForVendors = dataForVendors;
            _selectedVendor = selectedVendor;
        }

        public void InitialSetup()
        {
            // If either input is null, VendorData stays unset.
            if (_dataForVendors != null && _selectedVendor != null)
            {
                VendorData = new VendorDetailsDataModel(_dataForVendors, _selectedVendor);
            }
        }

        public ICommand ToggleCommand => new Command(PurposeOnToggle);

        /// <summary>
        /// The UI flag flips first, so the helper receives the new state. The command parameter is
        /// not used.
        /// </summary>
        private void PurposeOnToggle(object parameter)
        {
            VendorData.CurrentVendor.VendorConsentToggleIsOn = !VendorData.CurrentVendor.VendorConsentToggleIsOn;
            MAUI_With_UI.SolviTroSDK.Helpers.TELDANIXHelper.UpdateConsentValueForVendor(VendorData.CurrentVendor.Id, VendorData.CurrentVendor.VendorConsentToggleIsOn);
        }

        public ICommand LIToggleCommand => new Command(LIConsentOnToggle);

        private void LIConsentOnToggle(object parameter)
        {
            VendorData.CurrentVendor.VendorLegitimateInterestToggleIsOn = !VendorData.CurrentVendor.VendorLegitimateInterestToggleIsOn;
            MAUI_With_UI.SolviTroSDK.Helpers.TELDANIXHelper.UpdateConsentValueForVendorLegitimateInterest(VendorData.CurrentVendor.Id, VendorData.CurrentVendor.VendorLegitimateInterestToggleIsOn);
        }
    }
}
