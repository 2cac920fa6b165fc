/*
 * Builds the Virginia section string from the shared field helpers and stores its encoding under
 * the usvaString key, or an empty string when encoding returns null.
 */
using System;
using static SolviTro.TELDANIXEnums;

namespace SolviTro
{
    public class USStringVAConsentModel
    {
        /// <summary>
        ///Sets Virginia US Section String
        /// </summary>
        public static void computeUSVAString()
        {
            var bitsString = getBitsStringForVA();
            var encodedString = StringConverter.convertToSixBitAndPerformBase64Encode(bitsString)??"";
            var key = IABGPPKeys.usvaString.getValue();
            SharedVariables.Preferences.Set(key, encodedString);
        }

        /// <summary>
        /// Gets Bits String for VA
        /// </summary>
        /// <returns></returns>
        private static string getBitsStringForVA()
        {
            var bitsString = USStringBits.getVersionBits();
            bitsString += USStringBits.getUSVACOCTCommonBits();

            // Virginia matches Connecticut's layout except that it lacks the known-child
            // processing and sharing fields.
            bitsString += USStringBits.getBitsForSDPGeoLocation();
            bitsString += USStringBits.getBitsForKCSDConsentForSellPI();
            bitsString += USStringBits.getBitsForMSPA();
            bitsString += USStringBits.getBitsForMSPAOptOutOptionMode();
            bitsString += USStringBits.getBitsForMSPAServiceProviderOptionMode();
            return bitsString;
        }

    }
}
