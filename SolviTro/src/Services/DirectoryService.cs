using SolviTro.Constants;
using System;
using System.Collections.Generic;
using System.IO;

namespace SolviTro.Services
{
    /// <summary>
    /// Builds the on-disk layout under the local application data folder. Every path getter creates
    /// its folder on first use, so callers can write files without checking for the directory
    /// first.
    /// </summary>
    class DirectoryService
    {
        /// <summary>
        /// LocalApplicationData is per-user and per-app on mobile platforms, despite the property
        /// name.
        /// </summary>
        static string DocumentsDirectory => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        /// <summary>
        /// Checked on every access, so a folder deleted while the app runs is recreated on the next
        /// call rather than cached as a stale path.
        /// </summary>
        static string SdkDirectory 
        {
            get{
                string sdkPath = Path.Combine(DocumentsDirectory, PathConstants.OT_SDK);
                // Directory.CreateDirectory already succeeds when the folder exists; the Exists
                // check only skips the call.
                if (!Directory.Exists(sdkPath))
                {
                    Directory.CreateDirectory(sdkPath);
                }
                return sdkPath;
            }
        }
        
        /// <summary>
        ///  Fetches Active User Directory Path
        /// </summary>
        /// <returns>Active User Directory Path</returns>
        internal static string GetActiveUserDirectoryPath()
        {
            // Going through SdkDirectory first means the parent folder exists before this nested
            // folder is created.
            string activeProfilePath = Path.Combine(SdkDirectory, PathConstants.ACTIVE_PROFILE);
            if (!Directory.Exists(activeProfilePath))
            {
                Directory.CreateDirectory(activeProfilePath);
            }
            return activeProfilePath;
        }
        
        /// <summary>
        /// Fetches Profiles (Active/Non-Active/Sync) Directory Path
        /// </summary>
        /// <returns>Profiles Directory Path</returns>
        internal static string GetProfileDirectoryPath()
        {
            string profilePath = Path.Combine(SdkDirectory, PathConstants.ALL_PROFILE);
            if (!Directory.Exists(profilePath))
            {
                Directory.CreateDirectory(profilePath);
            }
            return profilePath;
        }

        /// <summary>
        ///  Fetches Server Data Directory Path
        /// </summary>
        /// <returns>Server Data Directory Path</returns>
        internal static string GetDataDirectoryPath()
        {
            string serverDataPath = Path.Combine(SdkDirectory, PathConstants.SERVER_DATA);
            if (!Directory.Exists(serverDataPath))
            {
                Directory.CreateDirectory(serverDataPath);
            }
            return serverDataPath;
        }

        /// <summary>
        /// Fetches the Active Profile Json File Path
        /// </summary>
        /// <returns>File Path</returns>
        internal static string GetProfileJsonPath()
        {
            // Only the folder is created here; the JSON file itself may not exist yet and readers
            // must handle that.
            return Path.Combine(GetActiveUserDirectoryPath(), PathConstants.PROFILE_JSON);
        }

        /// <summary>
        /// Fetches the OTTData Json File Path
        /// </summary>
        /// <returns>File Path</returns>
        internal static string GetOTTDataJsonPath()
        {
            // Server data files live apart from the active-user folder, so switching profiles does
            // not touch downloaded data.
            return Path.Combine(GetDataDirectoryPath(), PathConstants.OT_OTT_DATA_JSON);
        }



        /// <summary>
        /// Fetches the Vendor List Json File Path
        /// </summary>
        /// <returns>File Path</returns>
        internal static string GetVendorListJsonPath()
        {
            return Path.Combine(GetDataDirectoryPath(), PathConstants.OT_VENDOR_LIST_JSON);
        }
        /// <summary>
        /// Fetches the Google vendor list file path
        /// </summary>
        /// <returns>File path</returns>
        internal static string GetGoogleVendorListJsonPath()
        => Path.Combine(GetDataDirectoryPath(), PathConstants.OT_GOOGLE_VENDOR_LIST_JSON);
        

        /// <summary>
        /// Fetches the User Consent Json File Path
        /// </summary>
        /// <returns>File Path</returns>
        internal static string GetVendorConsentUserSelectionJsonPath()
        {
            // User selections sit in the active-user folder, so each profile keeps its own vendor
            // consent choices.
            return Path.Combine(GetActiveUserDirectoryPath(), PathConstants.OT_VENDOR_CONSENT_USER_SELECTION_JSON);
        }
        

        /// <summary>
        /// Fetches the User LI Json File Path
        /// </summary>
        /// <returns>File Path</returns>
        internal static string GetVendorLIUserSelectionJsonPath()
        {
            return Path.Combine(GetActiveUserDirectoryPath(), PathConstants.OT_VENDOR_LI_USER_SELECTION_JSON);
        }

        /// <summary>
        /// Kept beside the general vendor selection file so both are stored per active profile.
        /// </summary>
        internal static string GetGoogleVendorConsentUserSelectionJsonPath() => Path.Combine(GetActiveUserDirectoryPath(), PathConstants.OT_VENDOR_CONSENT_USER_SELECTION_GOOGLE_JSON);

    }
}
