/*
 * Holds optional static overrides for the preferences store and the CMP SDK. Each getter returns
 * the override if one is set, otherwise the shared instance.
 */
namespace SolviTro
{
    public class SharedVariables
    {
        private static IPreferences _preferences;
        private static CMPSDK _cmpSDK;

        public static IPreferences Preferences
        {
            get
            {
                return _preferences ?? PreferencesProxy.sharedInstance;
            }
        }

        public static CMPSDK CMPSDK
        {
            get
            {
                return _cmpSDK ?? CMPSDK.sharedInstance;
            }
        }

        /// <summary>
        /// Passing null clears the override, so Preferences falls back to
        /// PreferencesProxy.sharedInstance again.
        /// </summary>
        public static void intializePreferences(IPreferences preferences)
        {
            _preferences = preferences;
        }

        public static void initializeCMPSDK(CMPSDK cmpSDK)
        {
            _cmpSDK = cmpSDK;
        }
    }
}
