/*
 * Builds and stores the California section string. computeUSCAString joins the fields from
 * getBitsStringForCA, encodes them with StringConverter and saves the result under the uscaString
 * key in SharedVariables.Preferences. The sensitive-data fields come from this class's own
 * nine-category list, and the single sensitive-data notice is derived from that same list.
 */
using System;
using static SolviTro.TELDANIXEnums;

namespace SolviTro
{
    public class USStringCAConsentModel
    {
        /// <summary>
        /// Sets California US Section String
        /// </summary>
        public static void computeUSCAString()
        {
            var bitsString = getBitsStringForCA();
            // A null encoding is stored as an empty string, so any earlier value under the key is
            // overwritten either way.
            var encodedString = StringConverter.convertToSixBitAndPerformBase64Encode(bitsString)??"";
            var key = IABGPPKeys.uscaString.getValue();
            SharedVariables.Preferences.Set(key, encodedString);
        }

        /// <summary>
        /// Get Bits String for CA
        /// </summary>
        /// <returns></returns>
        private static string getBitsStringForCA()
        {
            var bitsString = USStringBits.getVersionBits();
            // Three notices come first, for sale, sharing and sensitive data, followed by the sale
            // and sharing opt-outs; California has no targeted-advertising fields.
            bitsString += USStringBits.getBitsForSaleOptOutNotice();
            bitsString += USStringBits.getBitsForSharingOptOutNotice();
            bitsString += getSDPNoticeBits();

            bitsString += USStringBits.getBitsForSaleOptOut();
            bitsString += USStringBits.getBitsForSharingOptOut();
            bitsString += getSDPBits();

            // Known-child sale and sharing come next, then the personal data field, and the three
            // MSPA fields close the string.
            bitsString += USStringBits.getBitsForKCSDConsentForSellPI();
            bitsString += USStringBits.getBitsForKCSDConsentForSharePI();
            bitsString += USStringBits.getBitsForPersonalDataConsents();
            bitsString += USStringBits.getBitsForMSPA();
            bitsString += USStringBits.getBitsForMSPAOptOutOptionMode();
            bitsString += USStringBits.getBitsForMSPAServiceProviderOptionMode();
            return bitsString;
        }

        /// <summary>
        /// Gets SDP Bits for California US section String
        /// </summary>
        /// <returns></returns>
        private static string getSDPBits()
        {
            var bitsString = "";
            bitsString += USStringBits.getBitsForSDPSensitivePersonalInfo();
            bitsString += USStringBits.getBitsForSDPSensitiveSecurityInfo();
            bitsString += USStringBits.getBitsForSDPGeoLocation();
            bitsString += USStringBits.getBitsForSDPRREP();
            bitsString += USStringBits.getBitsForSDPCommunication();
            bitsString += USStringBits.getBitsForSDPGenetic();
            bitsString += USStringBits.getBitsForSDPBiometric();
            bitsString += USStringBits.getBitsForSDPHealth();
            bitsString += USStringBits.getBitsForSDPSexualOrienation();
            return bitsString;
        }

        /// <summary>
        /// Gets SDP Notice Bit
        /// </summary>
        /// <returns></returns>
        private static string getSDPNoticeBits()
        {
            // getSDPBits runs again here, so each category is queried twice per string. The notice
            // is provided when any character '1' appears in the joined statuses, which depends on
            // the GppCategoryStatus values.
            if (getSDPBits().Contains("1"))
                return GppCategoryStatus.noticeProvided.getValue();
            else
                return GppCategoryStatus.notApplicable.getValue();
        }
    }
}
