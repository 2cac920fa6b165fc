/*
 * Builds the Colorado section string from the shared field helpers and stores its encoding under
 * the uscoString key, or an empty string when encoding returns null.
 */
using System;
using static SolviTro.TELDANIXEnums;

namespace SolviTro
{
    public class USStringCOConsentModel
    {
        /// <summary>
        /// Sets Colorado U.S Section String
        /// </summary>
        public static void computeUSCOString()
        {
            var bitsString = getBitsStringForCO();
            var encodedString = StringConverter.convertToSixBitAndPerformBase64Encode(bitsString)??"";
            var key = IABGPPKeys.uscoString.getValue();
            SharedVariables.Preferences.Set(key, encodedString);
        }

        /// <summary>
        /// Get Bits String for CO
        /// </summary>
        /// <returns></returns>
        private static string getBitsStringForCO()
        {
            var bitsString = USStringBits.getVersionBits();
            bitsString += USStringBits.getUSVACOCTCommonBits();

            // Colorado adds only known-child sale and the MSPA fields after the common block, with
            // no geolocation field, unlike Virginia and Connecticut.
            bitsString += USStringBits.getBitsForKCSDConsentForSellPI();
            bitsString += USStringBits.getBitsForMSPA();
            bitsString += USStringBits.getBitsForMSPAOptOutOptionMode();
            bitsString += USStringBits.getBitsForMSPAServiceProviderOptionMode();
            return bitsString;
        }


    }
}
