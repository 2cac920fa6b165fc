/*
 * Builds the Utah section string and stores it under the usutString key, or an empty string when
 * encoding returns null. The layout mixes shared USStringBits fields with an eight-category
 * sensitive-data list and a notice derived from that list, both private to this class.
 */
using System;
using static SolviTro.TELDANIXEnums;

namespace SolviTro
{
    public class USStringUTConsentModel
    {

        /// <summary>
        /// Sets Utah U.S Section String
        /// </summary>
        public static void computeUSUTString()
        {
            var bitsString = getBitsStringForUT();
            var encodedString = StringConverter.convertToSixBitAndPerformBase64Encode(bitsString)??"";
            var key = IABGPPKeys.usutString.getValue();
            SharedVariables.Preferences.Set(key, encodedString);
        }

        /// <summary>
        /// Get Bit String for UT
        /// </summary>
        /// <returns></returns>
        private static string getBitsStringForUT()
        {
            var bitsString = USStringBits.getVersionBits();
            // Notices come in the order sharing, sale, targeted advertising, then sensitive data;
            // Utah has no sharing opt-out or sharing opt-out notice fields.
            bitsString += USStringBits.getBitsForSharingNotice();
            bitsString += USStringBits.getBitsForSaleOptOutNotice();
            bitsString += USStringBits.getBitsForTargetedAdvertisingOptOutNotice();
            bitsString += getSDPNoticeBits();

            // Two opt-outs, sale and targeted advertising, precede the eight sensitive-data
            // fields.
            bitsString += USStringBits.getBitsForSaleOptOut();
            bitsString += USStringBits.getBitsForTargetedAdvertisingOptOut();
            bitsString += getSDPBits();

            // Known-child sale is the only known-child field, followed by the MSPA fields.
            bitsString += USStringBits.getBitsForKCSDConsentForSellPI();
            bitsString += USStringBits.getBitsForMSPA();
            bitsString += USStringBits.getBitsForMSPAOptOutOptionMode();
            bitsString += USStringBits.getBitsForMSPAServiceProviderOptionMode();

            return bitsString;
        }

        /// <summary>
        /// Get SDP Bit String for UT
        /// </summary>
        /// <returns></returns>
        private static string getSDPBits()
        {
            // Health comes after immigration here, whereas in the common VA/CO/CT block it follows
            // religion; geolocation closes this list.
            var bitsString = USStringBits.getBitsForSDPRacialOrigin();
            bitsString += USStringBits.getBitsForSDPReligiousBeliefs();
            bitsString += USStringBits.getBitsForSDPSexualOrienation();
            bitsString += USStringBits.getBitsForSDPImmigrationStatus();
            bitsString += USStringBits.getBitsForSDPHealth();
            bitsString += USStringBits.getBitsForSDPGenetic();
            bitsString += USStringBits.getBitsForSDPBiometric();
            bitsString += USStringBits.getBitsForSDPGeoLocation();
            return bitsString;
        }

        /// <summary>
        /// Gets Notice Bit for UT
        /// </summary>
        /// <returns></returns>
        private static string getSDPNoticeBits()
        {
            // Recomputes all eight fields, so each category is queried twice per string, and any
            // character '1' in them makes the notice provided.
            if (getSDPBits().Contains("1"))
                return GppCategoryStatus.noticeProvided.getValue();
            else
                return GppCategoryStatus.notApplicable.getValue();
        }
    }
}
