/*
 * Produces the bit-field strings that the state and national models join into their section
 * strings. Each category getter reads a category id from GPPMobileDataModel.gppCategoriesMap and
 * falls back to the not-applicable value when the map or the id is missing. Otherwise it asks
 * SharedVariables.CMPSDK for that category's status and maps it through
 * getBitsForConsetStatusForCatgory. Notice getters use the same lookup but only test whether a
 * status is known, while the MSPA getters read flags from GPPMobileDataModel.general. Nothing is
 * cached, so every call reads the current model and SDK state.
 */
using System;
using System.Linq;
using System.Net.Http.Json;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;
using static Microsoft.Maui.ApplicationModel.Permissions;
using static SolviTro.TELDANIXEnums;

namespace SolviTro
{
    public class USStringBits
    {
        /// <summary>
        /// Get US Privacy Section Last 6 Version Bits
        /// </summary>
        /// <returns></returns>
        public static string getVersionBits()
        {
            
            // A fixed six-character field that every model in this set places first in its string.
            return "000001";
        }

        /// <summary>
        /// Get last 2 bits for sale opt out
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSaleOptOut()
        {
            // The ?. yields null when the category map hasn't been loaded, which takes the same
            // not-applicable branch as a category with no id.
            var saleCategory = GPPMobileDataModel.gppCategoriesMap?.salePI;
            if (string.IsNullOrEmpty(saleCategory))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(saleCategory);
        }

        /// <summary>
        /// Get last 2 bits for sharing opt out
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSharingOptOut()
        {
            // Same pattern as the sale field, keyed by the sharePI id; only California and the
            // national layout append this opt-out.
            var sharePIOptOut = GPPMobileDataModel.gppCategoriesMap?.sharePI;
            if (string.IsNullOrEmpty(sharePIOptOut))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(sharePIOptOut);
        }

        /// <summary>
        /// Get last 2 bits personal data consents
        /// </summary>
        /// <returns></returns>
        public static string getBitsForPersonalDataConsents()
        {
            // California and the national layout append this field; the other state layouts don't.
            var personalDataConsents = GPPMobileDataModel.gppCategoriesMap?.personalData;
            if (string.IsNullOrEmpty(personalDataConsents))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(personalDataConsents);
        }

        /// <summary>
        /// Get last 2 bits for targeted advertising opt out
        /// </summary>
        /// <returns></returns>
        public static string getBitsForTargetedAdvertisingOptOut()
        {
            // Appended by the national, Utah and common VA/CO/CT layouts but not by California.
            var targetedAd = GPPMobileDataModel.gppCategoriesMap?.targetedAd;
            if (string.IsNullOrEmpty(targetedAd))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(targetedAd);
        }

        public static bool isKnownChildApplicable()
        {
            // Falls back to false when the general settings are missing or the flag is null.
            return GPPMobileDataModel.general?.isKnownChildApplicable??false;
        }

        /// <summary>
        /// Get last 2 bits for KCDC SELL
        /// </summary>
        /// <returns></returns>
        public static string getBitsForKCSDConsentForSellPI()
        {
            // Known-child sale is appended by California, Colorado, Connecticut, Utah and
            // Virginia, but not by the national layout.
            var knownChildSell = GPPMobileDataModel.gppCategoriesMap?.knownChildSell;
            if (string.IsNullOrEmpty(knownChildSell))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(knownChildSell);
        }

       
        /// <summary>
        /// Get last 2 bits for KCDC SHARE
        /// </summary>
        /// <returns></returns>
        public static string getBitsForKCSDConsentForSharePI()
        {
            // Only California and Connecticut append known-child sharing.
            var knownChildSharePI = GPPMobileDataModel.gppCategoriesMap?.knownChildSharePI;
            if (string.IsNullOrEmpty(knownChildSharePI))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(knownChildSharePI);
        }

        /// <summary>
        /// Get last 2 bits for KCDC PROCESS
        /// </summary>
        /// <returns></returns>
        public static string getBitsForKCSDConsentForProcess()
        {
            // Only the Connecticut layout appends known-child processing.
            var knownChildProcess = GPPMobileDataModel.gppCategoriesMap?.knownChildProcess;
            if (string.IsNullOrEmpty(knownChildProcess))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(knownChildProcess);
        }

        /// <summary>
        /// Get last 2 bits for Personal Data consent Above Age
        /// </summary>
        /// <returns></returns>
        public static string getBitsForPersonalDataConsentAboveAge()
        {
            // The above-age and below-age fields are appended only by the national layout, ahead
            // of the general personal data field.
            var personalDataConsentAboveAge = GPPMobileDataModel.gppCategoriesMap?.personalDataConsentAboveAge;
            if (string.IsNullOrEmpty(personalDataConsentAboveAge))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(personalDataConsentAboveAge);
        }

        /// <summary>
        /// Get last 2 bits for Personal Data consent Below Age
        /// </summary> 
        /// <returns></returns>
        public static string getBitsForPersonalDataConsentBelowAge()
        {
            var personalDataConsentBelowAge = GPPMobileDataModel.gppCategoriesMap?.personalDataConsentBelowAge;
            if (string.IsNullOrEmpty(personalDataConsentBelowAge))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(personalDataConsentBelowAge);
        }
        

        /// <summary>
        /// Check if MSPA is applicable
        /// </summary>
        /// <returns></returns>
        private static bool isMSPAApplicable()
        {
            // Both conditions must hold: an enabled flag with an empty option mode still counts as
            // not applicable, and missing general settings count as disabled.
            var isMSPAEnabled = GPPMobileDataModel.general?.isMSPAEnabled??false;
            var optionMode =  GPPMobileDataModel.general?.mspaOptionMode;
            return isMSPAEnabled && !string.IsNullOrEmpty(optionMode);
        }

        /// <summary>
        /// Get Bit for MSPA
        /// </summary>
        /// <returns></returns>
        public static string getBitsForMSPA()
        {
            // This field has two outcomes, while the two mode fields below have three.
            if (isMSPAApplicable())
                return MSPAStatus.enabled.getValue();
            else
                return MSPAStatus.disabled.getValue();
        }


        /// <summary>
        /// Get Bit For MSPA OptOut
        /// </summary>
        /// <returns></returns>
        public static string getBitsForMSPAOptOutOptionMode()
        {
            // Gives not applicable when MSPA is off or has no mode, enabled when the mode string
            // equals the opt-out value, and disabled for any other mode string.
            if (!isMSPAApplicable())
                return MSPAModeStatus.notApplicable.getValue();
            else if (GPPMobileDataModel.general?.mspaOptionMode == MSPAMode.optOut.getValue())
                return MSPAModeStatus.enabled.getValue();
            else
                return MSPAModeStatus.disabled.getValue();
        }


        /// <summary>
        /// Get bit for MSPA ServiceProvider
        /// </summary>
        /// <returns></returns>
        public static string getBitsForMSPAServiceProviderOptionMode()
        {

            // Same three-way rule as the opt-out mode field, but compared against the
            // service-provider mode value.
            if (!isMSPAApplicable())
                return MSPAModeStatus.notApplicable.getValue();
            else if (GPPMobileDataModel.general?.mspaOptionMode == MSPAMode.serviceProvider.getValue())
                return MSPAModeStatus.enabled.getValue();
            else
                return MSPAModeStatus.disabled.getValue();
        }

        /// <summary>
        /// Get bit sharing notice Controller Support
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSharingNotice()
        {
                // Gives noticeProvided when the sale notice is provided, otherwise whatever the
                // targeted-advertising notice returns. For example, with no sale category but a
                // targetedAd category the SDK knows, the result is still noticeProvided. The
                // sharePI category is not consulted here.
                if (getBitsForSaleOptOutNotice()==GppCategoryStatus.noticeProvided.getValue())
                    return GppCategoryStatus.noticeProvided.getValue();
                else
                    return getBitsForTargetedAdvertisingOptOutNotice();
        }

        /// <summary>
        /// Get bit Sale Opt OUT Notice
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSaleOptOutNotice()
        {
            var saleCategory= GPPMobileDataModel.gppCategoriesMap?.salePI;
            // The empty check runs first, so isCategoryValid never queries the SDK with a missing
            // id.
            if (!string.IsNullOrEmpty(saleCategory) && isCategoryValid(saleCategory))
                return GppCategoryStatus.noticeProvided.getValue();
            else
                return GppCategoryStatus.notApplicable.getValue();
        }

        /// <summary>
        /// Get Bit Sharing PI Opt Out Notice
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSharingOptOutNotice()
        {
            var sharePI = GPPMobileDataModel.gppCategoriesMap?.sharePI;
            // Used by California and the national layout; a notice is provided only when the SDK
            // reports a known status for sharePI.
            if (!string.IsNullOrEmpty(sharePI) && isCategoryValid(sharePI))
                return GppCategoryStatus.noticeProvided.getValue();
            else
                return GppCategoryStatus.notApplicable.getValue();
        }

        /// <summary>
        /// Get Bit Targeted Advertising Opt Out Notice
        /// </summary>
        /// <returns></returns>
        public static string getBitsForTargetedAdvertisingOptOutNotice()
        {
            var targetedAdvertisingOptOutNotice = GPPMobileDataModel.gppCategoriesMap?.targetedAd;
            if (!string.IsNullOrEmpty(targetedAdvertisingOptOutNotice) && isCategoryValid(targetedAdvertisingOptOutNotice))
                return GppCategoryStatus.noticeProvided.getValue();
            else
                return GppCategoryStatus.notApplicable.getValue();
        }

        /// <summary>
        /// Get Bit Sensitive Data Processing Opt Out Notice
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSensitiveDataProcessingOptOutNotice()
        {
            // Delegates to the limit-use notice, so the two notices always return the same value.
            return getBitsForSensitiveDataLimitUseNotice();
        }

        /// <summary>
        /// Get Bit Sensitive Data Limit Use Notice
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSensitiveDataLimitUseNotice()
        {
            var sensitivePI = GPPMobileDataModel.gppCategoriesMap?.sensitivePI;
            // Only the sensitivePI category is checked here, not the other sensitive-data
            // categories.
            if(!string.IsNullOrEmpty(sensitivePI) && isCategoryValid(sensitivePI))
                return GppCategoryStatus.noticeProvided.getValue();
            else
                return GppCategoryStatus.notApplicable.getValue();
        }

        /// <summary>
        /// Check if the category has a known consent status
        /// </summary>
        /// <returns></returns>
        private static bool isCategoryValid(string categoryId)
        {
            // Any status other than -1, including values outside 0 and 1, counts as known; the
            // actual status plays no other part.
            return SharedVariables.CMPSDK.getUIControlStateOrConsentStatusForCategory(categoryId) != -1;
        }

        public static bool isSensitiveDataProcessingApplicable()
        {
            // Falls back to false when the general settings are missing.
            return GPPMobileDataModel.general?.isSensitiveDPApplicable??false;
        }

        /// <summary>
        /// Get Bit SDP Biometric
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPBiometric()
        {
            // Every sensitive-data getter below follows this pattern: an empty id or a missing map
            // gives not applicable without calling the SDK.
            var biometric = GPPMobileDataModel.gppCategoriesMap?.biometric;
            if (string.IsNullOrEmpty(biometric))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(biometric);
        }

        /// <summary>
        /// Get Bit SDP Communication
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPCommunication()
        {
            var communication = GPPMobileDataModel.gppCategoriesMap?.communication;
            if (string.IsNullOrEmpty(communication))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(communication);
        }

        /// <summary>
        /// Get Bit SDP Genetic
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPGenetic()
        {
            var genetic = GPPMobileDataModel.gppCategoriesMap?.genetic;
            if (string.IsNullOrEmpty(genetic))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(genetic);
        }
        /// <summary>
        /// Get Bit SDP GeoLocation
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPGeoLocation()
        {
            var geolocation = GPPMobileDataModel.gppCategoriesMap?.geolocation;
            if (string.IsNullOrEmpty(geolocation))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(geolocation);
        }
        /// <summary>
        /// Get Bit SDP Health
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPHealth()
        {
            var health = GPPMobileDataModel.gppCategoriesMap?.health;
            if (string.IsNullOrEmpty(health))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(health);
        }
        /// <summary>
        /// Get Bit SDP RREP
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPRREP()
        {
            // Reads the rrepInfo id; among these layouts only California's sensitive-data list
            // includes it.
            var rrepInfo = GPPMobileDataModel.gppCategoriesMap?.rrepInfo;
            if (string.IsNullOrEmpty(rrepInfo))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(rrepInfo);
        }
        /// <summary>
        /// Get Bit SDP SexualOrienation
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPSexualOrienation()
        {
            var sexualOrientation = GPPMobileDataModel.gppCategoriesMap?.sexualOrientation;
            if (string.IsNullOrEmpty(sexualOrientation))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(sexualOrientation);
        }
        /// <summary>
        /// Get Bit SDP SensitivePersonalInfo
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPSensitivePersonalInfo()
        {
            // The same sensitivePI id drives the sensitive-data notices above, but those only
            // check that some status is known.
            var sensitivePI = GPPMobileDataModel.gppCategoriesMap?.sensitivePI;
            if (string.IsNullOrEmpty(sensitivePI))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(sensitivePI);
        }

        /// <summary>
        /// Get Bit SDP SensitiveSecurityInfo
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPSensitiveSecurityInfo()
        {
            var sensitiveSI = GPPMobileDataModel.gppCategoriesMap?.sensitiveSI;
            if (string.IsNullOrEmpty(sensitiveSI))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(sensitiveSI);
        }

        /// <summary>
        /// Get Bit SDP RacialOrigin
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPRacialOrigin()
        {
            // Racial origin and religious beliefs read the race and religion ids and open the
            // sensitive-data lists of the common, national and Utah layouts.
            var racialOrigin = GPPMobileDataModel.gppCategoriesMap?.race;
            if (string.IsNullOrEmpty(racialOrigin))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(racialOrigin);
        }

        /// <summary>
        /// Get Bit SDP ReligiousBeliefs
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPReligiousBeliefs()
        {
            var religiousBeliefs = GPPMobileDataModel.gppCategoriesMap?.religion;
            if (string.IsNullOrEmpty(religiousBeliefs))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(religiousBeliefs);
        }

        /// <summary>
        /// Get Bit SDP ImmigrationStatus
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPImmigrationStatus()
        {
            var immigrationStatus = GPPMobileDataModel.gppCategoriesMap?.immigration;
            if (string.IsNullOrEmpty(immigrationStatus))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(immigrationStatus);
        }

        /// <summary>
        /// Get Bit SDP UnionMembership
        /// </summary>
        /// <returns></returns>
        public static string getBitsForSDPUnionMembership()
        {
            // Union membership appears only in the national sensitive-data list.
            var unionMembership = GPPMobileDataModel.gppCategoriesMap?.unionMembership;
            if (string.IsNullOrEmpty(unionMembership))
                return GppCategoryStatus.notApplicable.getValue();
            else
                return getBitsForConsetStatusForCatgory(unionMembership);
        }

        /// <summary>
        /// Gets Generic common bits string for VA, CO and CT core section
        /// </summary>
        /// <returns></returns>
        public static string getUSVACOCTCommonBits()
        {
            // The field order is fixed and shared by three layouts: sharing, sale and
            // targeted-advertising notices, then the sale and targeted-advertising opt-outs, then
            // seven sensitive-data categories. Reordering these lines changes the Virginia,
            // Colorado and Connecticut strings together.
            var bitsString = getBitsForSharingNotice();
            bitsString += getBitsForSaleOptOutNotice();
            bitsString += getBitsForTargetedAdvertisingOptOutNotice();
            bitsString += getBitsForSaleOptOut();
            bitsString += getBitsForTargetedAdvertisingOptOut();

            bitsString += getBitsForSDPRacialOrigin();
            bitsString += getBitsForSDPReligiousBeliefs();
            bitsString += getBitsForSDPHealth();
            bitsString += getBitsForSDPSexualOrienation();
            bitsString += getBitsForSDPImmigrationStatus();
            bitsString += getBitsForSDPGenetic();
            bitsString += getBitsForSDPBiometric();
            return bitsString;
        }

        /// <summary>
        /// Gets Bits for Consent Status of given category from SDK
        /// </summary>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        private static string getBitsForConsetStatusForCatgory(string categoryId)
        {
            var consentStatus = SharedVariables.CMPSDK.getUIControlStateOrConsentStatusForCategory(categoryId);
            // The SDK status maps 0 to optedOut and 1 to didNotOptOut; -1 or any other value falls
            // to notApplicable. For example, a category the SDK reports as 1 yields didNotOptOut.
            switch(consentStatus)
            {
                case 0:
                    return GppCategoryStatus.optedOut.getValue();
                case 1:
                    return GppCategoryStatus.didNotOptOut.getValue();
                default:
                    return GppCategoryStatus.notApplicable.getValue();
            }
        }
    }
}
