/*
 * Declares the event names the SDK raises and the argument object sent with each one, which
 * carries a JSON property bag and, on failure, an exception with its flag.
 */
using Newtonsoft.Json.Linq;
using System;

namespace SolviTro
{
    [Serializable]
    public class SolviTroEvent
    {
        /// <summary>
        /// Members take consecutive values from zero in declaration order, so inserting or
        /// reordering a name shifts the values of every name after it; the last three reuse earlier
        /// values.
        /// </summary>
        public enum EventNamesEnum
        {
            banner_reject_onClick,
            banner_accept_onClick,
            banner_closeButton_onClick,
            vendor_rejectAll_onClick,
            vendor_acceptAll_onClick,
            vendor_saveChanges_onClick,
            prefCenter_rejectAll_onClick,
            prefCenter_acceptAll_onClick,
            prefCenter_saveChanges_onClick,
            consentProfile_newValuesAvailable,
            cmp_uploadReceiptAvail,
            cmp_unrecoverableError,
            cmp_vendorListDataAvail,
            cmp_gotErrorButWillRetry,
            cmp_TCFV2StringAvail,
            cmp_bannerDataAvail,
            cmp_groupsDataChanged,
            cmp_IABTCF_AddtlConsentAvail,
            cmp_profileManagementWarning,
            cmp_SDKConsentValuesChanged,
            // The names the app's consent screens listen for, joined to the events the SDK raises.
            DATA_IS_READY = cmp_bannerDataAvail,
            PC_DATA_UPDATE = cmp_groupsDataChanged,
            /// <summary>
            /// An alias equals its target, so comparing eventName with either name gives the same
            /// result, and a switch can list only one of the two.
            /// </summary>
            MULTIPLE_USER_PROFILES_ALERT = cmp_profileManagementWarning
        }
    }

    [Serializable]
    public class SolviTroEventArgs : EventArgs
    {
        public SolviTroEvent.EventNamesEnum eventName;
        public JObject eventPropertybag;
        public bool hasException;

        public Exception exception;
    }
}
