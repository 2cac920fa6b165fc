/*
 * Picks which US section string to build and triggers it. computeAndSaveUSString reads the
 * regulation type and the GPP flag from preferences and lets the national setting override the
 * stored type. It then converts the type to a USTemplate and dispatches to the matching model,
 * which writes its own string. Nothing is stored when GPP is off, the type is missing or empty, or
 * the type doesn't convert.
 */
using System;
using static SolviTro.TELDANIXEnums;

namespace SolviTro
{
    public class USStringHandler
    {
        /// <summary>
        /// Captured once when the type initializes, so SharedVariables.Preferences must be set
        /// before this class is first used.
        /// </summary>
        static IPreferences Preferences = SharedVariables.Preferences;
        private static bool isGPPEnabled
        {
            get
            {
                // Defaults to false when the flag has never been stored.
                return Preferences.Get(OTCoreConstants.IS_GPP_ENABLED, false);
            }
        }

        /// <summary>
        ///Handles USPrivcay And MSPA String Section
        /// </summary>
        public static void computeAndSaveUSString()
        {
            var usPrivacyRegulationType = Preferences.Get(OTCoreConstants.RULE_DETAILS_TYPE, null);
            if (!isGPPEnabled || string.IsNullOrEmpty(usPrivacyRegulationType))
                return;
            var isNational = GPPMobileDataModel.general?.useGPPUSNational??false;
            // The national flag wins over any stored state type; for example, a stored Colorado
            // type with useGPPUSNational true builds the national string.
            usPrivacyRegulationType = isNational ?USTemplate.national.getValue(): usPrivacyRegulationType;
                var usTemplateEnum = usPrivacyRegulationType.getUSTemplate();
            if (usTemplateEnum != null)
                computeString(usTemplateEnum.Value);
        }

        private static void computeString(USTemplate usTemplate)
        {
            // The california and ccpa templates produce the same string; a template with no case
            // here writes nothing.
            switch (usTemplate)
            {
                case USTemplate.national:
                    USStringNationalConsentModel.computeUSNationalString();
                    break;
                case USTemplate.california:
                    USStringCAConsentModel.computeUSCAString();
                    break;
                case USTemplate.ccpa:
                    USStringCAConsentModel.computeUSCAString();
                    break;
                case USTemplate.virginia:
                    USStringVAConsentModel.computeUSVAString();
                    break;
                case USTemplate.colorado:
                    USStringCOConsentModel.computeUSCOString();
                    break;
                case USTemplate.utah:
                    USStringUTConsentModel.computeUSUTString();
                    break;
                case USTemplate.connecticut:
                    USStringCTConsentModel.computeUSCTString();
                    break;
            }
        }
    }
}
