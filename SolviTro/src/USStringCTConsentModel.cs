/*
 * Builds the Connecticut section string from the shared field helpers, encodes it and stores it
 * under the usctString key, or an empty string when encoding returns null.
 */
using System;
using static SolviTro.TELDANIXEnums;

namespace SolviTro
{
    public class USStringCTConsentModel
    {
        /// <summary>
        /// Sets Connecticut U.S Section String
        /// </summary>
        public static void computeUSCTString()
        {
            var bitsString = getBitsStringForCT();
            var encodedString = StringConverter.convertToSixBitAndPerformBase64Encode(bitsString)??"";
            var key = IABGPPKeys.usctString.getValue();
            SharedVariables.Preferences.Set(key, encodedString);
        }

        /// <summary>
        /// Get Bits Section String For CT
        /// </summary>
        /// <returns></returns>
        private static string getBitsStringForCT()
        {
            var bitsString = USStringBits.getVersionBits();
            bitsString += USStringBits.getUSVACOCTCommonBits();
            // Geolocation follows the common block, as it does in Virginia.
            bitsString += USStringBits.getBitsForSDPGeoLocation();

            // Connecticut is the only layout with all three known-child fields, in the order
            // processing, sale, sharing, placed before the MSPA fields.
            bitsString += USStringBits.getBitsForKCSDConsentForProcess();
            bitsString += USStringBits.getBitsForKCSDConsentForSellPI();
            bitsString += USStringBits.getBitsForKCSDConsentForSharePI();
            bitsString += USStringBits.getBitsForMSPA();
            bitsString += USStringBits.getBitsForMSPAOptOutOptionMode();
            bitsString += USStringBits.getBitsForMSPAServiceProviderOptionMode();
            return bitsString;
        }
    }
}
