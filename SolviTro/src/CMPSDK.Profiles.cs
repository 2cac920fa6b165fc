/*
 * Keeps several consent profiles on disk and moves between them: the active profile lives in
 * m_ACTIVE_PROFILE_DIR, and each stored profile is a subfolder of m_ALL_PROFILES_DIR. Each profile
 * is a profile.json whose keys carry a type suffix (.string, .bool, .int), and a profile is
 * identified by the value under "SolviTro_ConsentLoggingIdentifier.string". Rename, delete and
 * switch find profiles by scanning these folders. Switching copies the promoted profile's values
 * into Preferences and first removes the outgoing ones. Outcomes are raised as
 * cmp_profileManagementWarning events with a numeric id and message, and after a delete or switch
 * StartSDK is rerun asynchronously. Limits and flags come from
 * culture.MobileData.multiProfileConsent in m_serverData.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolviTro
{
    public partial class CMPSDK
    {

	/// <summary>
	/// Renames a profile's identifier from fromDSID to toDSID and reports each result as an event:
	/// 1008 when no anonymous profile exists, 1009 when toDSID is taken, 1010 when fromDSID is
	/// unknown, and 1011 on success. Every check returns early, so nothing is written unless all of
	/// them pass.
	/// </summary>
	public void renameProfile(string fromDSID, string toDSID)
	{
		string reason = null;
		// A null, empty or whitespace-only fromDSID means "rename the anonymous profile". The
		// first profile flagged anonymous in userProfiles order is used, and the active profile
		// comes first in that order.
		if (fromDSID == null || fromDSID.Trim().Length == 0)
		{
		fromDSID = getExistingAnonymousDSID();
		if (fromDSID == null)
		{
		reason = "Anonymous profile NOT found. Please pass a valid user ID to update.";
		TELDANIX_logger("renameProfile -> " + reason);
		SolviTroEventArgs e = new SolviTroEventArgs();
		e.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
		e.eventPropertybag = new Newtonsoft.Json.Linq.JObject();
		e.eventPropertybag.Add("id", 1008);
		e.eventPropertybag.Add("message", reason);
		if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, e);
		return;
		}
		}

		// Uniqueness of the target is checked before the source is looked up. Example: renaming
		// "u1" to "u1" reports 1009, because "u1" already exists, and never reaches the 1010 or
		// 1011 paths.
		bool dsIDAlreadyExists = DSIDExists(toDSID);
		if (dsIDAlreadyExists)
		{
		reason = "Two users cannot have the same user ID. Thus, pass a unique user ID.";
		TELDANIX_logger("renameProfile -> " + reason);
		SolviTroEventArgs e = new SolviTroEventArgs();
		e.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
		e.eventPropertybag = new Newtonsoft.Json.Linq.JObject();
		e.eventPropertybag.Add("id", 1009);
		e.eventPropertybag.Add("message", reason);
		if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, e);
		return;
		}

		// DSIDExists goes through userProfiles, so stored profiles that userProfiles discards are
		// not found here and yield 1010.
		bool fromDSIDExists = DSIDExists(fromDSID);
		if (!fromDSIDExists)
		{
		reason = "No user profile found with ID " + fromDSID + ". Please pass a valid user ID to update.";
		TELDANIX_logger("renameProfile -> " + reason);
		SolviTroEventArgs e = new SolviTroEventArgs();
		e.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
		e.eventPropertybag = new Newtonsoft.Json.Linq.JObject();
		e.eventPropertybag.Add("id", 1010);
		e.eventPropertybag.Add("message", reason);
		if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, e);
		return;
		} else
		{
		// For the active profile only the identifier preference is changed; the active
		// profile.json is not rewritten in this branch.
		if (this.dataSubjectID == fromDSID)
		{
		this.Preferences.Set("SolviTro_ConsentLoggingIdentifier", toDSID);
		reason = "Successfully renamed profile from " + fromDSID + " to " + toDSID + ".";
		TELDANIX_logger("renameProfile -> " + reason);
		SolviTroEventArgs e = new SolviTroEventArgs();
		e.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
		e.eventPropertybag = new Newtonsoft.Json.Linq.JObject();
		e.eventPropertybag.Add("id", 1011);
		e.eventPropertybag.Add("message", reason);
		if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, e);
		return;
		} else
		{
		// For a stored profile, the first top-level folder whose identifier matches is rewritten
		// as compact JSON and the loop stops. If no folder matches, no event is raised.
		var multiProfileRootFolder = new System.IO.DirectoryInfo(m_ALL_PROFILES_DIR);
		var multiProfileDirs = multiProfileRootFolder.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly);
		for (int i = 0; i < System.Linq.Enumerable.Count(multiProfileDirs); i++)
		{
		var dir = multiProfileDirs[i];
		var profileJSONPath = System.IO.Path.Combine(dir.FullName, "profile.json");
		if (System.IO.File.Exists(profileJSONPath))
		{
		// Parse throws on malformed JSON, and the exception leaves renameProfile with no event
		// raised.
		var localProfileRecord = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(profileJSONPath));
		if (localProfileRecord.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
		{
			var profileConsentLoggingIdentifier = localProfileRecord["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();
			if (profileConsentLoggingIdentifier == fromDSID)
			{
			localProfileRecord["SolviTro_ConsentLoggingIdentifier.string"] = toDSID;
			var jsonNewContentInFileForDS = localProfileRecord.ToString(Newtonsoft.Json.Formatting.None);
			System.IO.File.WriteAllText(profileJSONPath, jsonNewContentInFileForDS);
			reason = "Successfully renamed profile from " + fromDSID + " to " + toDSID + ".";
			TELDANIX_logger("renameProfile -> " + reason);
			SolviTroEventArgs e = new SolviTroEventArgs();
			e.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
			e.eventPropertybag = new Newtonsoft.Json.Linq.JObject();
			e.eventPropertybag.Add("id", 1011);
			e.eventPropertybag.Add("message", reason);
			if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, e);
			break;
			}
		}
		}
		}
		}
		}
	}

	/// <summary>
	/// Deletes a profile by identifier. A null DSID means the anonymous profile, but an empty
	/// string does not, unlike renameProfile. Raises 1005 when nothing matches, 1003 when the
	/// active profile is deleted (only if the SDK has server data and params), and 1004 when a
	/// stored one is deleted.
	/// </summary>
	public void deleteProfile(string DSID)
	{
		if (DSID == null)
		{
		DSID = getExistingAnonymousDSID();
		}

		// profileExistsForDSID returns false for null, so a null DSID with no anonymous profile
		// ends here with event 1005.
		var dsIDExistsInProfiles = profileExistsForDSID(DSID);
		if (!dsIDExistsInProfiles)
		{
		SolviTroEventArgs e = new SolviTroEventArgs();
		e.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
		e.eventPropertybag = new Newtonsoft.Json.Linq.JObject();
		e.eventPropertybag.Add("id", 1005);
		e.eventPropertybag.Add("message", "Stored Profile for " + DSID + " not found.  Nothing to delete.");
		if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, e);
		return;
		}

		// Active profile: its preference keys are removed, the active folder is emptied but kept,
		// dataSubjectID is cleared, and the SDK is restarted. The event text says the SDK then
		// switches to the anonymous profile.
		if (this.dataSubjectID == DSID)
		{
		//DELETING ACTIVE PROFILE
		var jsonFile = System.IO.Path.Combine(m_ACTIVE_PROFILE_DIR, "profile.json");
		if (System.IO.File.Exists(jsonFile))
		{
		var oldProfileRecord = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(jsonFile));
		clearFromDeviceUserPreferences(oldProfileRecord);
		}

		var dir = new System.IO.DirectoryInfo(m_ACTIVE_PROFILE_DIR);
		// Files are deleted first and then subfolders recursively. The active directory itself
		// stays so that later switches can move files into it.
		System.Linq.Enumerable.ToList(dir.GetFiles()).ForEach(d => d.Delete());
		System.Linq.Enumerable.ToList(dir.GetDirectories()).ForEach(d => d.Delete(true));

		TELDANIX_logger("deleteProfile -> Deleted Active Profile for " + DSID + ".");

		//reset the active DSID
		this.dataSubjectID = null;

		//refreshing from regenerated
		if (this.m_serverData != null)
		{
		// The event and the restart both need m_serverData and m_sdkParams, so before the SDK has
		// started, an active-profile delete only clears data.
		if (m_sdkParams != null)
		{
			SolviTroEventArgs e = new SolviTroEventArgs();
			e.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
			e.eventPropertybag = new Newtonsoft.Json.Linq.JObject();
			e.eventPropertybag.Add("id", 1003);
			e.eventPropertybag.Add("message", "Deleted Active Profile for " + DSID + ", now switching to anonymous profile.");
			if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, e);
			// Task.Delay(0).ContinueWith runs the restart as a continuation after this method
			// returns. The async lambda's task is not awaited, so StartSDK failures do not reach
			// the caller. The identifier is read from dataSubjectID when the continuation runs.
			Task.Delay(0).ContinueWith(async (t) =>
			{
				this.m_sdkParams["identifier"] = this.dataSubjectID;
				var startSDKTask = sharedInstance.StartSDK(this.m_sdkParams, null);
				var callbackPayload = await startSDKTask;
			});
		}
		}
		}
		else
		{
		//DELETING A NON-ACTIVE USER'S PROFILE
		var multiProfileRootFolder = new System.IO.DirectoryInfo(m_ALL_PROFILES_DIR);
		// Stored profile: the first top-level folder whose profile.json identifier equals DSID is
		// removed with its contents. Folders without profile.json are skipped.
		var multiProfileDirs = multiProfileRootFolder.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly);
		for (int i = 0; i < System.Linq.Enumerable.Count(multiProfileDirs); i++)
		{
		var dir = multiProfileDirs[i];
		var profileJSONPath = System.IO.Path.Combine(dir.FullName, "profile.json");
		if (System.IO.File.Exists(profileJSONPath))
		{
		// A malformed profile.json in any folder scanned before the match makes Parse throw and
		// stops the delete.
		var localProfileRecord = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(profileJSONPath));
		if (localProfileRecord.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
		{
			var profileConsentLoggingIdentifier = localProfileRecord["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();
			if (profileConsentLoggingIdentifier == DSID)
			{
			var subDir = new System.IO.DirectoryInfo(dir.FullName);
			System.Linq.Enumerable.ToList(subDir.GetFiles()).ForEach(d => d.Delete());
			System.Linq.Enumerable.ToList(subDir.GetDirectories()).ForEach(d => d.Delete(true));
			subDir.Delete(true);
			TELDANIX_logger("deleteProfile -> Deleted Stored Profile for " + DSID + ".");
			SolviTroEventArgs e = new SolviTroEventArgs();
			e.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
			e.eventPropertybag = new Newtonsoft.Json.Linq.JObject();
			e.eventPropertybag.Add("id", 1004);
			e.eventPropertybag.Add("message", "Deleted Stored Profile for " + DSID + ".");
			if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, e);
			break;
			}
		}
		}
		}
		}
	}
	
	/// <summary>
	/// Lists the active profile first (isActiveProfile true), then every valid stored profile
	/// (false). Each dictionary uses suffix-free keys and holds only the fields present in the
	/// file. Listing also prunes the disk: bad active files, invalid stored files and folders
	/// without profile.json are deleted. Because of this, DSIDExists and getExistingAnonymousDSID
	/// have the same side effects.
	/// </summary>
	public System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> userProfiles()
	{
		System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> someProfiles = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>();

		//Adding Active Profile to the list
		var jsonFile = System.IO.Path.Combine(m_ACTIVE_PROFILE_DIR, "profile.json");
		if (System.IO.File.Exists(jsonFile))
		{
		Dictionary<string, object> aProfile = new Dictionary<string, object>();
		var profileFileString = System.IO.File.ReadAllText(jsonFile);
		// ReadAllText returns an empty string for an empty file, and such a file is deleted
		// instead of being listed.
		if (profileFileString == null || profileFileString.Length == 0)
		{
		// no profile? delete local cache!
		System.IO.File.Delete(jsonFile);
		}
		else
		{
		Newtonsoft.Json.Linq.JObject localProfileRecord = null;
		// A parse failure is written to debug output and the file is deleted. localProfileRecord
		// stays null, so no active entry is added.
		try
		{
		localProfileRecord = Newtonsoft.Json.Linq.JObject.Parse(profileFileString);
		}
		catch (System.Exception e)
		{
		System.Diagnostics.Debug.WriteLine(e.ToString());
		// no profile? delete local cache!
		System.IO.File.Delete(jsonFile);
		}

		if (localProfileRecord != null)
		{
		if (localProfileRecord.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
		{
		var consentLoggingIdentifier = localProfileRecord["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();
		aProfile["SolviTro_ConsentLoggingIdentifier"] = consentLoggingIdentifier;
		// The anonymous flag's key embeds the identifier. Example: identifier "u1" reads
		// "SolviTro_UID_isAnonymous_u1.bool", so a flag saved under a different identifier is
		// ignored.
		var isAnonymousKeyName = "SolviTro_UID_isAnonymous_" + consentLoggingIdentifier + ".bool";
		if (localProfileRecord.ContainsKey(isAnonymousKeyName))
		{
		var isAnonymous = localProfileRecord[isAnonymousKeyName].ToObject<bool>();
		aProfile["SolviTro_UID_isAnonymous"] = isAnonymous;
		}
		}
		if (localProfileRecord.ContainsKey("SolviTro_lastInteraction.string"))
		{
		var lastInteraction = localProfileRecord["SolviTro_lastInteraction.string"].ToObject<string>();
		aProfile["SolviTro_lastInteraction"] = lastInteraction;
		}
		if (localProfileRecord.ContainsKey("SolviTro_lastConsentDate.string"))
		{
		var lastConsentDate = localProfileRecord["SolviTro_lastConsentDate.string"].ToObject<string>();
		aProfile["SolviTro_lastConsentDate"] = lastConsentDate;
		}
		// The active entry is added whenever its JSON parsed, even if it has none of the listed
		// keys.
		aProfile["isActiveProfile"] = true;
		someProfiles.Add(aProfile);
		}
		}
		}

		//Adding all other stored profiles to the list
		var multiProfileRootFolder = new System.IO.DirectoryInfo(m_ALL_PROFILES_DIR);
		var multiProfileDirs = multiProfileRootFolder.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly);
		for (int i = 0; i < System.Linq.Enumerable.Count(multiProfileDirs); i++)
		{
		var dir = multiProfileDirs[i];
		var profileJSONPath = System.IO.Path.Combine(dir.FullName, "profile.json");
		if (System.IO.File.Exists(profileJSONPath))
		{
		Dictionary<string, object> aProfile = new Dictionary<string, object>();
		var profileFileString = System.IO.File.ReadAllText(profileJSONPath);
		// A stored profile counts as valid only if its text contains the lastConsentDate key name,
		// which is a substring test without parsing. An invalid file is deleted but its folder is
		// kept. On the next call, the folder has no profile.json and is removed by the branch
		// below.
		if (!(profileFileString != null && profileFileString.Length != 0 && profileFileString.Contains("SolviTro_lastConsentDate.string")))
		{
		System.IO.File.Delete(profileJSONPath); // no VALID profile, delete cached version!
		}
		else
		{
		// The file is read a second time and parsed without a try. Text that contains the key name
		// but is not valid JSON makes userProfiles throw.
		var localProfileRecord = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(profileJSONPath));
		if (localProfileRecord.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
		{
		var consentLoggingIdentifier = localProfileRecord["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();
		aProfile["SolviTro_ConsentLoggingIdentifier"] = consentLoggingIdentifier;
		var isAnonymousKeyName = "SolviTro_UID_isAnonymous_" + consentLoggingIdentifier + ".bool";
		if (localProfileRecord.ContainsKey(isAnonymousKeyName))
		{
		var isAnonymous = localProfileRecord[isAnonymousKeyName].ToObject<bool>();
		aProfile["SolviTro_UID_isAnonymous"] = isAnonymous;
		}
		}
		if (localProfileRecord.ContainsKey("SolviTro_lastInteraction.string"))
		{
		var lastInteraction = localProfileRecord["SolviTro_lastInteraction.string"].ToObject<string>();
		aProfile["SolviTro_lastInteraction"] = lastInteraction;
		}
		if (localProfileRecord.ContainsKey("SolviTro_lastConsentDate.string"))
		{
		var lastConsentDate = localProfileRecord["SolviTro_lastConsentDate.string"].ToObject<string>();
		aProfile["SolviTro_lastConsentDate"] = lastConsentDate;
		}
		// Stored entries are appended in the order GetDirectories returns the folders.
		aProfile["isActiveProfile"] = false;
		someProfiles.Add(aProfile);
		}
		}
		else
		{
		// a folder but with bad JSON! delete the folder!
		dir.Delete(true);
		}
		}

		return someProfiles;
	}

	/// <summary>
	/// Makes toDSID the active profile and restarts the SDK. When multi-profile is disabled, it
	/// raises 1000, wipes the active data and only records the new identifier. When enabled, it
	/// refuses new profiles past the limit (1001), archives or discards the current active folder,
	/// promotes the stored target, and raises 1006 (anonymous) or 1007 (known user) before
	/// restarting.
	/// </summary>
	private void switchProfile(string fromDSID, string toDSID)
	{
		var jsonFile = System.IO.Path.Combine(m_ACTIVE_PROFILE_DIR, "profile.json");

		// if enabled, we'll be using the multi-profile json folders, otherwise switchProfile will stay as a "virtual" thing, since we are not supporting it
		if (!this.multiProfileConsentIsEnabled)
		{
		string reason = "Multi Profile Consent is disabled. Please enable Multi Profile Consent from SolviTro Admin.";
		TELDANIX_logger("switchProfile -> " + reason);
		SolviTroEventArgs e = new SolviTroEventArgs();
		e.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
		e.eventPropertybag = new Newtonsoft.Json.Linq.JObject();
		e.eventPropertybag.Add("id", 1000);
		e.eventPropertybag.Add("message", reason);
		if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, e);
		// The old active profile's keys are removed from Preferences before its files are deleted,
		// while the file can still be read.
		if (System.IO.File.Exists(jsonFile))
		{
		Newtonsoft.Json.Linq.JObject oldProfileRecord = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(jsonFile));
		clearFromDeviceUserPreferences(oldProfileRecord);
		}

		var dir = new System.IO.DirectoryInfo(m_ACTIVE_PROFILE_DIR);
		System.Linq.Enumerable.ToList(dir.GetFiles()).ForEach(d => d.Delete());
		System.Linq.Enumerable.ToList(dir.GetDirectories()).ForEach(d => d.Delete(true));

		// "switch" to the new one, this will be selected when initializing with the DSID
		this.Preferences.Set("SolviTro_ConsentLoggingIdentifier", toDSID);

		// re-initialize the SDK
		if (this.m_serverData != null)
		{
		if (m_sdkParams != null)
		{
			Task.Delay(0).ContinueWith(async (t) =>
			{
				// m_isInitBecauseProfileSwitch is read by allowedToDownload during the restarted
				// initialization.
				this.m_isInitBecauseProfileSwitch = true;
				this.m_sdkParams["identifier"] = toDSID;
				var startSDKTask = sharedInstance.StartSDK(m_sdkParams, null);
				var callbackPayload = await startSDKTask;
			});
		}
		}
		} else
		{
		// The limit only blocks creating a profile; switching to one that already exists is
		// allowed at any count. Example: limit 6 with 5 stored folders gives 6 > 5 + 1, which is
		// false, so an unknown toDSID is refused.
		if (!this.isBelowMaxProfileLimit() && !this.profileExistsForDSID(toDSID))
		{
		string reason = "Max number of profiles already created. Please delete one of the profiles to be able to add a new one";
		TELDANIX_logger("switchProfile -> " + reason);
		SolviTroEventArgs e = new SolviTroEventArgs();
		e.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
		e.eventPropertybag = new Newtonsoft.Json.Linq.JObject();
		e.eventPropertybag.Add("id", 1001);
		e.eventPropertybag.Add("message", reason);
		if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, e);
		} else
		{
		// MULTIPROFILES... USES FOLDER AND FILE STRUCTURE
		// check existing active profile for consent...
		if (!this.Preferences.ContainsKey("SolviTro_ProfileRecordID"))
		{
		// SolviTro_ProfileRecordID names the folder the outgoing active profile is moved to. A new
		// GUID is created only when the key is missing; otherwise the stored value is reused.
		this.Preferences.Set("SolviTro_ProfileRecordID", System.Guid.NewGuid().ToString());
		}
		var oldDSID = this.Preferences.Get("SolviTro_ProfileRecordID", "UNKNOWN");

		var isAnonymous = this.isAnonymousDS(this.dataSubjectID);
		// Read before clearFromDeviceUserPreferences runs below, because that call can remove
		// SolviTro_lastConsentDate from Preferences.
		var wasOnlyAnonymous = this.Preferences.ContainsKey("SolviTro_lastConsentDate");

		var oldProfile = System.IO.Path.Combine(m_ALL_PROFILES_DIR, oldDSID);
		if (System.IO.File.Exists(jsonFile))
		{
		Newtonsoft.Json.Linq.JObject oldProfileRecord = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(jsonFile));
		clearFromDeviceUserPreferences(oldProfileRecord);
		}
		// With a recorded consent date, the active folder's files are moved into the archive
		// folder, and MoveDirectory leaves the emptied folders behind. Without one, the active
		// data is deleted instead of being stored.
		if (wasOnlyAnonymous)
		{
		MoveDirectory(m_ACTIVE_PROFILE_DIR, oldProfile, true);
		} else
		{
		var dir = new System.IO.DirectoryInfo(m_ACTIVE_PROFILE_DIR);
		System.Linq.Enumerable.ToList(dir.GetFiles()).ForEach(d => d.Delete());
		System.Linq.Enumerable.ToList(dir.GetDirectories()).ForEach(d => d.Delete(true));
		}

		//NewDS
		if (toDSID == null)
		{
		// A null target falls back to the current dataSubjectID, so that profile is looked up
		// among the stored folders.
		toDSID = this.dataSubjectID;
		}
		// false means no stored folder matched. The active folder stays empty and the SDK starts
		// with the new identifier, which the log line reports as creating a profile.
		if (!MakeProfileActive(toDSID))
		{
		TELDANIX_logger("switchProfile -> creating profile for: " + toDSID + "");
		}

		// "switch" to the new one, this will be selected when initializing with the DSID
		this.Preferences.Set("SolviTro_ConsentLoggingIdentifier", toDSID);

		// re-initialize the SDK
		if (this.m_serverData != null)
		{
		if (m_sdkParams != null)
		{

			bool isTargetProfileAnonymous = this.isAnonymousDS(toDSID);

			var eventId = (isTargetProfileAnonymous ? 1006 : 1007);
			var eventMsg = "Loading " + (isTargetProfileAnonymous ? "anonymous " : "known user ") + "profile: " + toDSID + ".";
			SolviTroEventArgs e = new SolviTroEventArgs();
			e.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
			e.eventPropertybag = new Newtonsoft.Json.Linq.JObject();
			e.eventPropertybag.Add("id", eventId);
			e.eventPropertybag.Add("message", eventMsg);
			if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, e);
			Task.Delay(0).ContinueWith(async (t) =>
			{
				this.m_isInitBecauseProfileSwitch = true;
				this.m_sdkParams["identifier"] = toDSID;
				var startSDKTask = sharedInstance.StartSDK(m_sdkParams, null);
				var callbackPayload = await startSDKTask;
			});
		}
		}
		}
		}
	}

	/// <summary>
	/// Promotes the first stored folder whose identifier equals dsID. Its files are moved into the
	/// active folder, its values are loaded into Preferences, the source folder is removed, and GPP
	/// and TCF processing rerun. Returns false when no folder matches. The move must come before
	/// the recursive delete, or the profile's files would be lost.
	/// </summary>
	private bool MakeProfileActive(string dsID)
	{
		var multiProfileRootFolder = new System.IO.DirectoryInfo(m_ALL_PROFILES_DIR);
		var multiProfileDirs = multiProfileRootFolder.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly);
		for (int i = 0; i < System.Linq.Enumerable.Count(multiProfileDirs); i++)
		{
		var dir = multiProfileDirs[i];
		var profileJSONPath = System.IO.Path.Combine(dir.FullName, "profile.json");
		if (System.IO.File.Exists(profileJSONPath))
		{
		var localProfileRecord = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(profileJSONPath));
		if (localProfileRecord.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
		{
		var profileConsentLoggingIdentifier = localProfileRecord["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();
		if (profileConsentLoggingIdentifier == dsID)
		{
		TELDANIX_logger("switchProfile -> to: " + dsID + "");
		MoveDirectory(dir.FullName, m_ACTIVE_PROFILE_DIR, true);
		// Uses the record parsed before the move, so loading preferences does not depend on where
		// the file now lives.
		populateDeviceUserPreferences(localProfileRecord);
		System.IO.Directory.Delete(dir.FullName, true);

		this.processGPPData();
		this.migrateTCFData();
		return true;
		}
		}
		}
		}
		return false;
	}

	/// <summary>
	/// Removes, for each property in the record, the matching device-only preference. Only the
	/// property names are used; the values are ignored. The caller must pass the record of the
	/// profile being left.
	/// </summary>
	internal void clearFromDeviceUserPreferences(Newtonsoft.Json.Linq.JObject profileRecord)
	{
		foreach (Newtonsoft.Json.Linq.JProperty item in profileRecord.Properties())
		{
		string newKeyName = item.Name;
		// The type suffix is stripped so the JSON key maps back to the preference key it was
		// stored from. Example: "SolviTro_lastConsentDate.string" becomes
		// "SolviTro_lastConsentDate". Replace acts anywhere in the name, not only at the end.
		newKeyName = newKeyName.Replace(".string", "");
		newKeyName = newKeyName.Replace(".bool", "");
		newKeyName = newKeyName.Replace(".int", "");
		Preferences.RemoveDeviceOnly(newKeyName);
		}
	}

	/// <summary>
	/// Writes each property back into Preferences under its suffix-free name. The type is chosen by
	/// the suffix at the end of the original name. Example: "SolviTro_UID_isAnonymous_u1.bool" sets
	/// bool key "SolviTro_UID_isAnonymous_u1". Names without one of the three endings are skipped.
	/// </summary>
	internal void populateDeviceUserPreferences(Newtonsoft.Json.Linq.JObject profileRecord)
	{
		foreach (Newtonsoft.Json.Linq.JProperty item in profileRecord.Properties())
		{
		string newKeyName = item.Name;
		newKeyName = newKeyName.Replace(".string", "");
		newKeyName = newKeyName.Replace(".bool", "");
		newKeyName = newKeyName.Replace(".int", "");
		if (item.Name.EndsWith(".string"))
		{
		Preferences.Set(newKeyName, profileRecord[item.Name].ToObject<string>());
		} else if (item.Name.EndsWith(".bool"))
		{
		Preferences.Set(newKeyName, profileRecord[item.Name].ToObject<bool>());
		} else if (item.Name.EndsWith(".int"))
		{
		Preferences.Set(newKeyName, profileRecord[item.Name].ToObject<int>());
		}
		}
	}

	/// <summary>
	/// Moves every file from sourceDir into destinationDir and, when recursive, does the same for
	/// each subfolder under a matching name. Only files move: the source folders remain, empty, and
	/// callers delete them when needed. FileInfo.MoveTo throws if a file with the same name already
	/// exists in the destination.
	/// </summary>
	private static void MoveDirectory(string sourceDir, string destinationDir, bool recursive)
	{

		// Get information about the source directory.
		var dir = new System.IO.DirectoryInfo(sourceDir);

		// Check if the source directory exists.
		if (!dir.Exists) throw new System.IO.DirectoryNotFoundException("Source directory not found: " + dir.FullName);

		// Cache directories before we start moving.
		System.IO.DirectoryInfo[] dirs = dir.GetDirectories();

		// Create the destination directory.
		System.IO.Directory.CreateDirectory(destinationDir);

		// Get the files in the source directory and move them to the destination directory.
		foreach (System.IO.FileInfo file in dir.GetFiles())
		{
		string targetFilePath = System.IO.Path.Combine(destinationDir, file.Name);
		file.MoveTo(targetFilePath);
		}

		// If recursive and moving subdirectories, recursively call this method.
		if (recursive)
		{
		foreach (System.IO.DirectoryInfo subDir in dirs)
		{
		string newDestinationDir = System.IO.Path.Combine(destinationDir, subDir.Name);
		MoveDirectory(subDir.FullName, newDestinationDir, true);
		}
		}

	}

	/// <summary>
	/// Counts every subfolder of m_ALL_PROFILES_DIR plus one for the active profile, and requires
	/// that total to stay below the maximum. Example: a maximum of 6 allows at most 4 stored
	/// folders before switching to a new identifier is refused.
	/// </summary>
	private bool isBelowMaxProfileLimit()
	{
		var multiProfileRootFolder = new System.IO.DirectoryInfo(m_ALL_PROFILES_DIR);
		var multiProfileDirs = multiProfileRootFolder.GetDirectories();
		return this.multiProfileConsentMaxprofile > System.Linq.Enumerable.Count(multiProfileDirs) + 1;
	}
	
	/// <summary>
	/// Starts at 6, is replaced by the server's maxProfilesLimit, and is then replaced by the
	/// multiProfileConsentMaxprofile SDK parameter, which takes precedence. Example: server 4 and
	/// parameter "3" give 3. A non-numeric parameter makes int.Parse throw.
	/// </summary>
	internal int multiProfileConsentMaxprofile {
		get {
			int maxProfileLimit = 6;
			if (this.m_serverData != null)
			{
			// Once m_serverData is set, culture and MobileData are read without presence checks;
			// only the multiProfileConsent key is tested.
			Newtonsoft.Json.Linq.JObject culture = m_serverData.GetValue("culture").ToObject<Newtonsoft.Json.Linq.JObject>();
			Newtonsoft.Json.Linq.JObject serverMobileDataJSON = culture.GetValue("MobileData").ToObject<Newtonsoft.Json.Linq.JObject>();
			if (serverMobileDataJSON.ContainsKey("multiProfileConsent"))
			{
			Newtonsoft.Json.Linq.JObject mp = serverMobileDataJSON.GetValue("multiProfileConsent").ToObject<Newtonsoft.Json.Linq.JObject>();
			maxProfileLimit = mp.GetValue("maxProfilesLimit").ToObject<int>();
			}
			}
			if (m_sdkParams != null)
			{
			if (m_sdkParams.ContainsKey("multiProfileConsentMaxprofile"))
			{
			maxProfileLimit = int.Parse(m_sdkParams["multiProfileConsentMaxprofile"]);
			}
			}
			return maxProfileLimit;
		}
	}

	/// <summary>
	/// Defaults to enabled when there is no server data or the server sends no multiProfileConsent
	/// block.
	/// </summary>
	internal bool multiProfileConsentIsEnabled {
		get {
			bool multiProfileEnabled = true;
			if (this.m_serverData != null)
			{
			Newtonsoft.Json.Linq.JObject culture = m_serverData.GetValue("culture").ToObject<Newtonsoft.Json.Linq.JObject>();
			Newtonsoft.Json.Linq.JObject serverMobileDataJSON = culture.GetValue("MobileData").ToObject<Newtonsoft.Json.Linq.JObject>();
			if (serverMobileDataJSON.ContainsKey("multiProfileConsent"))
			{
			Newtonsoft.Json.Linq.JObject mp = serverMobileDataJSON.GetValue("multiProfileConsent").ToObject<Newtonsoft.Json.Linq.JObject>();
			multiProfileEnabled = mp.GetValue("isEnabled").ToObject<bool>();
			}
			}
			return multiProfileEnabled;
		}
	}

	/// <summary>
	/// Download is allowed unless this initialization came from a profile switch with multi-profile
	/// enabled. In that case the server's downloadDataAfterSwitch decides.
	/// </summary>
	internal bool allowedToDownload() {
		bool allowedToDownloadForCurrentProfile = true;
		if (this.m_isInitBecauseProfileSwitch == true && this.multiProfileConsentIsEnabled)
		{
		Newtonsoft.Json.Linq.JObject culture = m_serverData.GetValue("culture").ToObject<Newtonsoft.Json.Linq.JObject>();
		Newtonsoft.Json.Linq.JObject serverMobileDataJSON = culture.GetValue("MobileData").ToObject<Newtonsoft.Json.Linq.JObject>();
		if (serverMobileDataJSON.ContainsKey("multiProfileConsent"))
		{
		Newtonsoft.Json.Linq.JObject mp = serverMobileDataJSON.GetValue("multiProfileConsent").ToObject<Newtonsoft.Json.Linq.JObject>();
		allowedToDownloadForCurrentProfile = mp.GetValue("downloadDataAfterSwitch").ToObject<bool>();
		}
		}
		return allowedToDownloadForCurrentProfile;
	}
	
	/// <summary>
	/// When multi-profile is disabled, deletes all stored profiles, both files and folders, while
	/// keeping the root folder and the active profile.
	/// </summary>
	private void ProcessMultiProfileConsentRules()
	{
		var multiProfileEnabled = this.multiProfileConsentIsEnabled;

		if (!multiProfileEnabled)
		{
		// get rid of any stored profiles
		var multiProfileRootFolder = new System.IO.DirectoryInfo(m_ALL_PROFILES_DIR);
		System.Linq.Enumerable.ToList(multiProfileRootFolder.GetFiles()).ForEach(d => d.Delete());
		System.Linq.Enumerable.ToList(multiProfileRootFolder.GetDirectories()).ForEach(d => d.Delete(true));
		}
	}

	/// <summary>
	/// Checks the active profile.json first and then each stored folder. Unlike DSIDExists, it
	/// reads the files directly, so it deletes nothing and does not require a consent date. Any
	/// profile.json it reads that is malformed makes Parse throw.
	/// </summary>
	private bool profileExistsForDSID(string DSID)
	{
		if (DSID == null)
		{
		return false;
		}
		var jsonFile = System.IO.Path.Combine(m_ACTIVE_PROFILE_DIR, "profile.json");
		if (System.IO.File.Exists(jsonFile))
		{
		var localProfileRecord = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(jsonFile));
		if (localProfileRecord.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
		{
		var profileConsentLoggingIdentifier = localProfileRecord["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();
		if (profileConsentLoggingIdentifier == DSID)
		{
		return true;
		}
		}
		}
		var dsIDExists = false;
		var multiProfileRootFolder = new System.IO.DirectoryInfo(m_ALL_PROFILES_DIR);
		var multiProfileDirs = multiProfileRootFolder.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly);
		for (int i = 0; i < System.Linq.Enumerable.Count(multiProfileDirs); i++)
		{
		var dir = multiProfileDirs[i];
		jsonFile = System.IO.Path.Combine(dir.FullName, "profile.json");
		if (System.IO.File.Exists(jsonFile))
		{
		var localProfileRecord = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(jsonFile));
		if (localProfileRecord.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
		{
		var profileConsentLoggingIdentifier = localProfileRecord["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();
		if (profileConsentLoggingIdentifier == DSID)
		{
		dsIDExists = true;
		break;
		}
		}
		}
		}
		return dsIDExists;
	}

	/// <summary>
	/// Returns the identifier of the first profile whose anonymous flag is true, checking the
	/// active profile first, or null when there is none. Because it calls userProfiles, it also
	/// prunes invalid profiles.
	/// </summary>
	private string getExistingAnonymousDSID()
	{
		 string anonymousDSID = null;
		var existingProfilesIncludingActive = this.userProfiles();
		foreach (var aProfile in existingProfilesIncludingActive)
		{
		if (aProfile.ContainsKey("SolviTro_UID_isAnonymous"))
		{
		var isAnonymous = (bool) aProfile["SolviTro_UID_isAnonymous"];
		if (isAnonymous == true)
		{
		if (aProfile.ContainsKey("SolviTro_ConsentLoggingIdentifier"))
		{
		anonymousDSID = aProfile["SolviTro_ConsentLoggingIdentifier"].ToString();
		break;
		}
		}
		}
		}
		return anonymousDSID;
	}

	/// <summary>
	/// Compares each listed identifier's string form with DSID. Profiles that userProfiles drops
	/// are never matched.
	/// </summary>
	private bool DSIDExists(string DSID)
	{
		var dsIDExists = false;
		var existingProfilesIncludingActive = this.userProfiles();
		foreach (var aProfile in existingProfilesIncludingActive)
		{
		if (aProfile.ContainsKey("SolviTro_ConsentLoggingIdentifier"))
		{
		var anExistingDSID = aProfile["SolviTro_ConsentLoggingIdentifier"].ToString();
		if (anExistingDSID == DSID)
		{
		dsIDExists = true;
		break;
		}
		}
		}

		return dsIDExists;
	}

	
	/// <summary>
	/// Turns the SDK version into major.minor as a number for comparisons. "latest" in any case
	/// gives 9999.99, and fewer than two dot-separated parts give 0. Example: "7.7.4" gives 7.7,
	/// and the patch part is ignored. Non-numeric parts make int.Parse throw.
	/// </summary>
	private double sdkVersionDbl() {
		 if (sdkVersion().ToString().ToLower().Equals("latest"))
			{
				return 9999.99;
			}
			//Majornumber
			// 7.7.4
			string[] sdkVersionParts = sdkVersion().Split('.', StringSplitOptions.None);
			if (sdkVersionParts.Length>=2)
			{
				int major = int.Parse(sdkVersionParts[0]);
				int minor = int.Parse(sdkVersionParts[1]);
				// The current culture's decimal separator is used because double.Parse reads with
				// that same culture. Example: "7,7" parses correctly where a comma is the
				// separator.
				return double.Parse((major.ToString() + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + minor.ToString()));
			} else{
				return 0;
			}
	}

	public string sdkVersion()
		{
			return m_SDK_VERSION;
		}
		/// <summary>
		/// Finds the group whose CustomGroupId equals categoryId. A group with Status exactly
		/// "always active" gives 1. Otherwise the value comes from preference
		/// SolviTroReconsent_&lt;id&gt;, defaulting to the group's uiControlState. Returns 0 when
		/// no group matches. uiControlState is parsed before the status check, so a non-numeric
		/// value throws even for always-active groups.
		/// </summary>
		public int getConsentStatusForReconsentCategory(string categoryId)
		{
			Newtonsoft.Json.Linq.JArray groups = (Newtonsoft.Json.Linq.JArray)m_PreferenceCenterUIData["groups"];
			int defaultUIControlState = 0;
			foreach (Newtonsoft.Json.Linq.JObject currentGroup in groups)
			{
			string currentCategoryId = (currentGroup["CustomGroupId"]).ToString();
			if (categoryId == currentCategoryId)
			{
			int uiControlState = int.Parse((currentGroup["uiControlState"]).ToString());
			string preferenceName = "SolviTroReconsent_" + categoryId;
			if ((currentGroup["Status"]).ToString().Equals("always active"))
			defaultUIControlState = 1;
			else defaultUIControlState = Preferences.Get(preferenceName, uiControlState);
			break;
			}
			}
			return defaultUIControlState;
		}
		/// <summary>
		/// Same lookup for the legitimate-interest state, using preference
		/// SolviTroReconsentLI_&lt;id&gt;, with no always-active shortcut.
		/// </summary>
		public int getConsentStatusForReconsentLICategory(string categoryId)
		{
			Newtonsoft.Json.Linq.JArray groups = (Newtonsoft.Json.Linq.JArray)m_PreferenceCenterUIData["groups"];
			int defaultUIControlState_LI = 0;
			foreach (Newtonsoft.Json.Linq.JObject currentGroup in groups)
			{
			string currentCategoryId = (currentGroup["CustomGroupId"]).ToString();
			if (categoryId == currentCategoryId)
			{
			var uiControlState_LI = 0;
			if (currentGroup["uiControlState_LI"] != null)
			{
			string uiControlState_LI_SessionString = (currentGroup["uiControlState_LI"]).ToString();
			// uiControlState_LI may be stored as a number or as boolean text, where "true" gives 1
			// and "false" gives 0. Other text makes Convert.ToBoolean throw, and a missing value
			// defaults to 0.
			if (!int.TryParse((currentGroup["uiControlState_LI"]).ToString(), out uiControlState_LI))
			uiControlState_LI = System.Convert.ToBoolean((currentGroup["uiControlState_LI"]).ToString()) ? 1 : 0;
			}
			string preferenceName = "SolviTroReconsentLI_" + categoryId;
			defaultUIControlState_LI = Preferences.Get(preferenceName, uiControlState_LI);
			break;
			}
			}
			return defaultUIControlState_LI;
		}
    }
}
