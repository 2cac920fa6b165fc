/*
 * Backfills a consent string into stored user profiles that record a last-consent date but have no
 * consent string yet. MigrateExistingConsent walks the paths from GetAllProfiles. For each one it
 * reads the profile JSON and the vendor-consent JSON in the same folder through GetRecordFromPath,
 * then hands both to OTStringComputationService to build and encode a consent model. The default
 * profile's result goes into the supplied preferences store, and each other profile gets the
 * string written back into its own JSON file. Profiles that already carry the string are skipped,
 * so a second run leaves them unchanged.
 */
using Newtonsoft.Json.Linq;
using SolviTro.Constants;
using SolviTro.Models.OTString;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace SolviTro.Services
{
    /// <summary>
    /// This class maintains migration of existing user from old CMP SDKs to GPP Enabled CMP SDK.
    /// </summary>
    internal class ConsentToCMPMigrationService
    {
        /// <summary>
        /// A profile is passed over, and the loop moves on, when its record is missing or
        /// unparsable, when it fails the key check, or when the model or encoded string comes back
        /// null or empty.
        /// </summary>
        internal static void MigrateExistingConsent(IPreferences preferences)
        {
            var profilePathList = GetAllProfiles();
            foreach (var profilePath in profilePathList)
            {
                var userProfileJson = GetRecordFromPath(profilePath);
                // The vendor-consent record may be null when its file is absent or invalid; it is
                // still passed on, and only the profile record is null-checked.
                var vendorConsentUserSelectionJson = GetRecordFromPath(GetVendorConsentPathFromProfilePath(profilePath));
                // Two keys gate migration. The last-consent-date key is built by appending
                // STRING_VALUE to OT_LAST_CONSENT_DATE, and a profile that already has
                // OT_CONSENT_STRING counts as done.
                if (userProfileJson != null && userProfileJson.ContainsKey(ProfileStorageKeys.OT_LAST_CONSENT_DATE + ProfileStorageKeys.STRING_VALUE) && !userProfileJson.ContainsKey(ProfileStorageKeys.OT_CONSENT_STRING))
                {
                    var otConsentModel = OTStringComputationService.GetOTConsentModel(userProfileJson, vendorConsentUserSelectionJson);
                    if (otConsentModel != null)
                    {
                        var newTCString = OTStringComputationService.GetEncodedOTString(otConsentModel);
                        if (!string.IsNullOrEmpty(newTCString))
                        {
                            // Plain string equality with the path GetAllProfiles added first
                            // decides where the result goes, so the default profile is never
                            // rewritten on disk here.
                            if (profilePath == DirectoryService.GetProfileJsonPath())
                                preferences.Set(ProfileStorageKeys.OT_CONSENT_STRING, newTCString);
                            else
                            {
                                userProfileJson[ProfileStorageKeys.OT_CONSENT_STRING] = newTCString;
                                // Rewrites the whole file as compact JSON, with the new key merged
                                // into the parsed object; a write error is not caught here and
                                // leaves the method.
                                File.WriteAllText(profilePath, userProfileJson.ToString(Newtonsoft.Json.Formatting.None));
                            }
                        }
                    }
                }
            }
        }
        private static List<string> GetAllProfiles()
        {
            List<string> profileJsonPaths = new List<string>();

            // The default profile path is listed first without an existence check; a missing file
            // there just yields a null record later.
            var firstTimeUserProfilePath = DirectoryService.GetProfileJsonPath();
            profileJsonPaths.Add(firstTimeUserProfilePath);

            string profileDirectoryPath = DirectoryService.GetProfileDirectoryPath();
            if (Directory.Exists(profileDirectoryPath))
            {
                var subFolders = Directory.GetDirectories(profileDirectoryPath);
                // Only direct subfolders that hold a profile file are added; other folders are
                // ignored.
                foreach (var subFolder in subFolders)
                {
                    var profileJsonPath = System.IO.Path.Combine(subFolder, PathConstants.PROFILE_JSON);
                    if (File.Exists(profileJsonPath))
                        profileJsonPaths.Add(profileJsonPath);
                }
            }
            return profileJsonPaths;
        }

        private static string GetVendorConsentPathFromProfilePath(string profilePath)
        {
            // Strips the profile file name to get the folder, then joins the vendor-consent file
            // name to it, so both records come from the same folder.
            var parentFolderPath = profilePath.Replace(PathConstants.PROFILE_JSON, "");
            return System.IO.Path.Combine(parentFolderPath, PathConstants.OT_VENDOR_CONSENT_USER_SELECTION_JSON);
        }

        private static JObject GetRecordFromPath(string path)
        {
            // Returns null both for a missing file and for one that can't be read or parsed as a
            // JSON object, so callers need only one null check.
            if (!File.Exists(path))
                return null;
            else
            {
                try
                {
                    var fileString = File.ReadAllText(path);
                    return JObject.Parse(fileString);

                }
                catch (Exception e)
                {
                    // The error only goes to debug output; nothing is rethrown.
                    Debug.WriteLine("Error gettiing record: " + e);
                    return null;
                }
            }
        }
    }
}
