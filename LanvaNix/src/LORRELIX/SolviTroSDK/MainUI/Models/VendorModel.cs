/*
 * Bindable record for one vendor, filled by deserializing vendor JSON in VendorsDataModel. It
 * holds purpose and feature id lists, links, cookie age and lifespan text, and the state of the
 * consent and legitimate-interest toggles. Only the two toggles and ShouldShowVendor call
 * OnPropertyChanged when their value changes. All other members are plain auto-properties, so
 * later writes to them notify nothing.
 */
using LORRELIX.SolviTroSDK.MainUI.ViewModels;
using System.Collections.Generic;

namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class VendorModel: ViewModelBase
    {
        #region Public Fields
        /// <summary>
        /// Backing fields for the two toggle properties; both start false unless the source data
        /// sets them.
        /// </summary>
        private bool _vendorLegitimateInterestToggleIsOn;
        private bool _vendorConsentToggleIsOn;

        public string Id { get; set; }
        public List<int>? Purposes { get; set; }
        public List<int>? LegIntPurposes { get; set; }
        public List<int>? FlexiblePurposes { get; set; }
        public List<int>? SpecialPurposes { get; set; }
        public List<int>? Features { get; set; }
        public List<int>? SpecialFeatures { get; set; }
        public string Name { get; set; }
        public string Iab2V2GVLVersion { get; set; }
        public List<int>? DataDeclaration { get; set; }
        public List<UrlModel>? Urls { get; set; }
        public DataRetentionModel? DataRetention { get; set; }
        /// <summary>
        /// A non-nullable double, so a missing value reads as 0.
        /// </summary>
        public double CookieMaxAgeSeconds { get; set; }
        public bool UsesNonCookieAccess { get; set; }
        public string DeviceStorageDisclosureUrl { get; set; }
        public string PolicyUrl { get; set; }
        public string Lifespan { get; set; }
        public bool ShouldShowLegitimateInterestToggleForVendor { get; set; }
        public bool ShouldShowConsentToggleForVendor { get; set; }
        public bool VendorLegitimateInterestToggleIsOn
        {
            get => _vendorLegitimateInterestToggleIsOn;
            set
            {
                // The equality check means that setting the same value raises no change
                // notification.
                if (_vendorLegitimateInterestToggleIsOn != value)
                {
                    _vendorLegitimateInterestToggleIsOn = value;
                    OnPropertyChanged(nameof(VendorLegitimateInterestToggleIsOn));
                }
            }
        }

        public bool VendorConsentToggleIsOn
        {
            get => _vendorConsentToggleIsOn;
            set
            {
                if (_vendorConsentToggleIsOn != value)
                {
                    _vendorConsentToggleIsOn = value;
                    OnPropertyChanged(nameof(VendorConsentToggleIsOn));
                }
            }
        }
        public bool IsGoogleVendor { get; set; }
        public bool ShowAnyway { get; set; }
        public bool IsSelected { get; set; }

        /// <summary>
        /// Starts true, so a vendor whose source data omits this field passes the ShouldShowVendor
        /// checks in the VendorsDataModel filters.
        /// </summary>
        private bool _shouldShowVendor = true;
        public bool ShouldShowVendor
        {
            get => _shouldShowVendor;
            set
            {
                if (_shouldShowVendor != value)
                {
                    _shouldShowVendor = value;
                    OnPropertyChanged(nameof(ShouldShowVendor));
                }
            }
        }
        #endregion
    }
}
