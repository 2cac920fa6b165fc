namespace LanvaNix.ExtensionMethods
{
    public static class PreferencesExtensions
    {
        /// <summary>
        /// Defaults to enabled when nothing has been stored yet.
        /// </summary>
        public static bool SwipeAndSkipBehaviorEnabled
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("swipe_and_refresh_state", true);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("swipe_and_refresh_state", value);
        }

        /// <summary>
        /// Defaults to off, so times show in the non-local zone until the user opts in.
        /// </summary>
        public static bool ShowDateTimeInDeviceLocalTimeZone
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("device_local_time_zone",
            false);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("device_local_time_zone", value);
        }

        /**
         * Due to the App Review Guidelines 2.3.10 requests to provide more detailed information on what app
         * updates contain, whenever we update the app, we will prompt users to update the app to the
         * latest version via the App Store/Google Play Store using the Plugin.Maui.AppRating package.
         * 
         * The store version that was already checked is stored with the StoreVersionChecked property
         * so we won't request the user to update the app again for the same version.
         */
        public static string StoreVersionChecked
        {
            get => Microsoft.Maui.Storage.Preferences.Default.Get("store_version_key", string.Empty);
            set => Microsoft.Maui.Storage.Preferences.Default.Set("store_version_key", value);
        }
    }
}
