/*
 * Gathers the saved consent state from preferences and the consent SDK into five JSON fields and
 * turns them into a script for a web view. Initialize must run first. GetJSConsentForWebview
 * serializes the object and wraps it in a statement that defines a global OtExternalConsent
 * variable, swallowing any script error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using SolviTro;

namespace LanvaNix.Services.SolviTro
{
  public class OTExternalConsent
  {
    /// <summary>
    /// These private fields carry JsonProperty so Json.NET serializes them under exactly these
    /// names.
    /// </summary>
    [JsonProperty]
    string USPrivacy;
    [JsonProperty]
    string addtlString;
    [JsonProperty]
    string consentedDate;
    [JsonProperty]
    string groups;
    [JsonProperty]
    string tcString;

    public virtual void Initialize()
    {
      try
      {
        // The last consent date is stored as a string of ticks; when it is missing, the current
        // UTC time is used.
        var consentDate = Preferences.Get("SolviTro_lastConsentDate", DateTime.UtcNow.Ticks.ToString());
        if (!string.IsNullOrWhiteSpace(consentDate) && long.TryParse(consentDate, NumberStyles.Any, CultureInfo.InvariantCulture, out var dateInLong))
        {
#pragma warning disable CA1305
          var date = new DateTime(dateInLong);
          // Reformats the ticks as a readable date. A value that does not parse is passed through
          // as stored.
          consentDate = date.ToString("ddd, d MMM yyyy HH:mm:ss zz00");
#pragma warning restore CA1305
        }

        var groupsString = string.Empty;

        var allConsents = CMPSDK.sharedInstance.getAllSavedConsentValuesFromDisk().ToString();
        if (!string.IsNullOrWhiteSpace(allConsents))
        {
          // Builds one "key:value," entry per saved consent with "SolviTro_" removed. For example
          // {"SolviTro_C0001":"1"} becomes "C0001:1,", and the trailing comma is kept. Blank keys
          // are skipped.
          groupsString = (from @group in JsonConvert.DeserializeObject<Dictionary<string, string>>(allConsents)!
                          where !string.IsNullOrWhiteSpace(@group.Key)
                          let key = @group.Key.Replace("SolviTro_", string.Empty)
                          select new { key, combinedConsent = key + ":" + @group.Value + ",", @group })
            .Aggregate(groupsString, (current, a) => current + a.combinedConsent);
        }

        // An exception before these assignments leaves all five fields unchanged.
        USPrivacy = Preferences.Get("IABUSPrivacy_String", string.Empty);
        tcString = Preferences.Get("IABTCF_TCString", string.Empty);
        addtlString = string.Empty;
        consentedDate = consentDate;
        groups = groupsString;
      }
      catch (Exception)
      {
        // ignore
      }
    }

    public string GetJSConsentForWebview()
    {
      try
      {
        var jsonStr = JsonConvert.SerializeObject(this);
        // Returns an empty string if serialization throws.
        return "try{eval('var OtExternalConsent =" + jsonStr + ";');}catch(e){}";
      }
      catch (Exception)
      {
        // ignore
      }

      return string.Empty;
    }
  }
}
