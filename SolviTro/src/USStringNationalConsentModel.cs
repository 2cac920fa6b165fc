/*
 * Builds and stores the national section string under the usnatString key. Its layout is the
 * widest in this set: six notice slots, three opt-outs, twelve sensitive-data categories, three
 * personal data fields and the MSPA fields. Every field comes from USStringBits except the
 * sensitive-data list and its notice, which this class builds itself.
 */
using System;
using static SolviTro.TELDANIXEnums;

namespace SolviTro
{
    public class USStringNationalConsentModel
    {
            /// <summary>
            /// Sets US National String
            /// </summary>
            public static void computeUSNationalString()
            {
                var bitsString = getBitsStringForUSNational();
                // An empty string is stored when encoding returns null.
                var encodedString = StringConverter.convertToSixBitAndPerformBase64Encode(bitsString)??"";
                var key = IABGPPKeys.usnatString.getValue();
                SharedVariables.Preferences.Set(key, encodedString);
            }

            /// <summary>
            /// Gets US National Bits String
            /// </summary>
            /// <returns></returns>
            private static string getBitsStringForUSNational()
            {
                var bitsString = USStringBits.getVersionBits();

                // The sharing notice comes first and the sharing opt-out notice third, and the
                // sensitive-data notice is written twice below; each append fills its own
                // fixed-width slot.
                bitsString += USStringBits.getBitsForSharingNotice();
                bitsString += USStringBits.getBitsForSaleOptOutNotice();
                bitsString += USStringBits.getBitsForSharingOptOutNotice();
                bitsString += USStringBits.getBitsForTargetedAdvertisingOptOutNotice();
                // Both slots get the same value, since each call recomputes it from the same
                // twelve categories; together they make 24 SDK queries before the category list
                // itself is appended.
                bitsString += getSDPNoticeBits();
                bitsString += getSDPNoticeBits();

                // Unlike California, the national opt-out group also includes targeted
                // advertising.
                bitsString += USStringBits.getBitsForSaleOptOut();
                bitsString += USStringBits.getBitsForSharingOptOut();
                bitsString += USStringBits.getBitsForTargetedAdvertisingOptOut();

                bitsString += getSDPBits();

                // The age-split personal data fields come before the general one, and only this
                // layout emits them.
                bitsString += USStringBits.getBitsForPersonalDataConsentAboveAge();
                bitsString += USStringBits.getBitsForPersonalDataConsentBelowAge();
                bitsString += USStringBits.getBitsForPersonalDataConsents();

             
                // The three MSPA fields end the string, as in every other layout here.
                bitsString += USStringBits.getBitsForMSPA();
                bitsString += USStringBits.getBitsForMSPAOptOutOptionMode();
                bitsString += USStringBits.getBitsForMSPAServiceProviderOptionMode();

                return bitsString;
            }

            /// <summary>
            /// Gets SDP Bits String
            /// </summary>
            /// <returns></returns>
            private static string getSDPBits()
            {
                // Twelve categories in this fixed order. California's list differs: it also
                // carries the rrepInfo category and has no race, religion, immigration or union
                // fields.
                var bitsString = "";
                bitsString += USStringBits.getBitsForSDPRacialOrigin();
                bitsString += USStringBits.getBitsForSDPReligiousBeliefs();
                bitsString += USStringBits.getBitsForSDPHealth();
                bitsString += USStringBits.getBitsForSDPSexualOrienation();
                bitsString += USStringBits.getBitsForSDPImmigrationStatus();
                bitsString += USStringBits.getBitsForSDPGenetic();
                bitsString += USStringBits.getBitsForSDPBiometric();
                bitsString += USStringBits.getBitsForSDPGeoLocation();
                bitsString += USStringBits.getBitsForSDPSensitivePersonalInfo();
                bitsString += USStringBits.getBitsForSDPSensitiveSecurityInfo();
                bitsString += USStringBits.getBitsForSDPUnionMembership();
                bitsString += USStringBits.getBitsForSDPCommunication();

                return bitsString;
            }

            /// <summary>
            /// Gets SDP Notice Bit
            /// </summary>
            /// <returns></returns>
            private static string getSDPNoticeBits()
            {
                // The notice is provided when any character '1' appears in the joined statuses of
                // all twelve categories.
                if (getSDPBits().Contains("1"))
                    return GppCategoryStatus.noticeProvided.getValue();
                else
                    return GppCategoryStatus.notApplicable.getValue();
            }
    }
}
