/*
 * Stores the user's light or dark theme choice in preferences under a fixed key and reads it back
 * as an AppTheme value; setting the theme also records it.
 */
namespace LanvaNix._Common.Utils
{
    using Microsoft.Maui.ApplicationModel;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Storage;

    public static class AppThemeUtil
    {
        public static readonly string CacheLastAppThemeUsedKey = nameof(CacheLastAppThemeUsedKey);
        
        public static AppTheme CurrentTheme => Application.Current.RequestedTheme;
        
        public static void SetTheme()
        {
            // A cached Dark value is overwritten with Light in preferences, and in every case the
            // method ends with the user theme set to Light.
            if (GetCachedAppTheme() == AppTheme.Dark)
            {
                ToggleAppThemeTest(false);
            }

            Application.Current.UserAppTheme = AppTheme.Light;
        }
        
        public static AppTheme GetCachedAppTheme()
        {
            // When nothing is stored, the system's requested theme name is used, so a first run on
            // a dark device parses "Dark"; Enum.Parse throws if the stored text is not an AppTheme
            // name.
            var cachedTheme = Preferences.Default.Get(CacheLastAppThemeUsedKey, Application.Current.RequestedTheme.ToString());
            return (AppTheme)Enum.Parse(typeof(AppTheme), cachedTheme);
        }

        public static void ToggleAppThemeTest(bool isDarkThemeSelected)
        {
            Application.Current.UserAppTheme = isDarkThemeSelected ? AppTheme.Dark : AppTheme.Light;

            // The enum name is stored as text, which GetCachedAppTheme parses back.
            Preferences.Default.Set(CacheLastAppThemeUsedKey, Application.Current.UserAppTheme.ToString());
        }
    }
}
