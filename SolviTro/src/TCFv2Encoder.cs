/*
 * Turns a JObject of consent values into an IAB TCF v2 TC string, then writes that string, its
 * numeric fields and its per-vendor and per-purpose bit strings into the shared IPreferences
 * store. buildStringFromValues drives the work: ids and publisherRestrictions normalise the input,
 * the append helpers write fixed-width binary text (most significant bit first) into
 * StringBuilders, and toBase64Url turns each segment's bits into characters.
 * getAllTCFStringsFromLocalStorage reads the same keys back. The class keeps no state of its own;
 * the store is fetched from SharedVariables on every use, so it has to be set before either public
 * method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace SolviTro
{
    /// <summary>
    /// Encodes the IAB TCF v2 consent (TC) string from the values buildTCF2Strings gathers, and keeps
    /// it with its parts under the IABTCF_ (or, with GPP on, IABGPP_TCFEU2_) preference keys.
    /// The string is the core segment, then the disclosed-vendors, allowed-vendors and publisher
    /// segments when they hold anything, each base64url-encoded without padding and joined by ".".
    /// </summary>
    public class TCFv2Encoder
    {
        /// <summary>
        /// Default instance; sharedInstance starts out pointing at it.
        /// </summary>
        private static readonly TCFv2Encoder instance = new TCFv2Encoder();
        /// <summary>
        /// Settable, so code that reads sharedInstance gets whatever was assigned last.
        /// </summary>
        public static TCFv2Encoder sharedInstance { get; set; } = instance;

        /// <summary>
        /// Read on each access, so a store swapped in SharedVariables is picked up without
        /// rebuilding the encoder.
        /// </summary>
        private IPreferences Preferences => SharedVariables.Preferences;

        /// <summary>
        /// Indexed by a 6-bit value, 0 to 63: 62 is "-" and 63 is "_" in place of the standard "+"
        /// and "/".
        /// </summary>
        private const string Base64UrlAlphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-_";

        /// <summary>
        /// Builds the TC string, stores it and the per-field values, and returns it.
        /// </summary>
        public string buildStringFromValues(JObject values)
        {
            var purposes = ids(values["PurposesConsent"]);
            var purposesLI = ids(values["PurposesLITransparency"]);
            var specialFeatures = ids(values["SpecialFeatureOptins"]);
            var vendorConsents = ids(values["VendorConsents"]);
            var vendorLI = ids(values["VendorLegitimateInterest"]);
            var restrictions = publisherRestrictions(values["PublisherRestrictions"] as JObject);
            // Read as long and cast to int; a missing value gives 0. It only widens the stored
            // vendor bit strings, never the encoded string.
            int maxVendorFromList = (int)(values["maxVendorIDFromVendorList"]?.ToObject<long>() ?? 0);
            // The presence of the key, not its value, picks texts over stacks; the same choice
            // picks which preference key is written further down.
            bool nonStandardTexts = values.ContainsKey("UseNonStandardTexts");
            int nonStandard = (values[nonStandardTexts ? "UseNonStandardTexts" : "UseNonStandardStacks"]?.ToObject<int>() ?? 0);
            string publisherCC = countryOrDefault(values["PublisherCC"]?.ToString());

            var core = new StringBuilder();
            // Each append throws ArgumentOutOfRangeException on a negative or too-wide value
            // (Version 64 in 6 bits, or a nonStandard of 2 in 1 bit), which ends the build before
            // any preference is written.
            appendInt(core, values["Version"]?.ToObject<int>() ?? 2, 6);
            appendLong(core, deciseconds(values["Created"]), 36);
            appendLong(core, deciseconds(values["LastUpdated"]), 36);
            appendInt(core, values["CmpId"]?.ToObject<int>() ?? 0, 12);
            appendInt(core, values["CmpVersion"]?.ToObject<int>() ?? 0, 12);
            appendInt(core, values["ConsentScreen"]?.ToObject<int>() ?? 0, 6);
            appendLetters(core, countryOrDefault(values["ConsentLanguage"]?.ToString(), "EN"));
            appendInt(core, values["VendorListVersion"]?.ToObject<int>() ?? 0, 12);
            appendInt(core, values["TcfPolicyVersion"]?.ToObject<int>() ?? 0, 6);
            appendInt(core, values["IsServiceSpecific"]?.ToObject<int>() ?? 1, 1);
            appendInt(core, nonStandard, 1);
            // Ids above the field width are dropped silently, so purpose 25 leaves the 24-bit
            // field unchanged.
            core.Append(bitField(specialFeatures, 12));
            core.Append(bitField(purposes, 24));
            core.Append(bitField(purposesLI, 24));
            appendInt(core, values["PurposeOneTreatment"]?.ToObject<int>() ?? 0, 1);
            appendLetters(core, publisherCC);
            // Consents and legitimate interests each choose their own encoding, bit field or
            // ranges.
            appendVendorSection(core, vendorConsents);
            appendVendorSection(core, vendorLI);
            // Counts (purpose, type) groups, not vendors: purpose 2 with vendor 7 as type 1 and
            // vendor 9 as type 0 makes two entries.
            appendInt(core, restrictions.Count, 12);
            foreach (var r in restrictions)
            {
                appendInt(core, r.Key.purpose, 6);
                appendInt(core, r.Key.type, 2);
                appendRanges(core, r.Value);
            }

            var segments = new List<string> { toBase64Url(core.ToString()) };
            // Pairs each segment type with its input key; an empty or missing list produces no
            // segment.
            foreach (var (segmentType, key) in new[] { (1, "DisclosedVendors"), (2, "AllowedVendors") })
            {
                var vendors = ids(values[key]);
                if (vendors.Count == 0) continue;
                var seg = new StringBuilder();
                appendInt(seg, segmentType, 3);
                appendVendorSection(seg, vendors);
                segments.Add(toBase64Url(seg.ToString()));
            }
            int numCustom = values["NumCustomPurposes"]?.ToObject<int>() ?? 0;
            var customConsent = ids(values["CustomPurposesConsent"]);
            var customLI = ids(values["CustomPurposesLITransparency"]);
            // With NumCustomPurposes 0 there is no publisher segment and the custom lists are
            // ignored; more than 63 throws at the 6-bit write.
            if (numCustom > 0)
            {
                var seg = new StringBuilder();
                appendInt(seg, 3, 3);
                // Publisher purpose consent and legitimate-interest fields are always written as
                // 24 zeros, matching the stored values below.
                seg.Append(bitField(new List<int>(), 24));
                seg.Append(bitField(new List<int>(), 24));
                appendInt(seg, numCustom, 6);
                seg.Append(bitField(customConsent, numCustom));
                seg.Append(bitField(customLI, numCustom));
                segments.Add(toBase64Url(seg.ToString()));
            }
            string tcString = string.Join(".", segments);

            // With maxVendorIDFromVendorList 10 and consents [3, 12], vendorLength is 12, and both
            // stored vendor strings are 12 characters.
            int vendorLength = Math.Max(maxVendorFromList, Math.Max(maxOf(vendorConsents), maxOf(vendorLI)));
            Preferences.Set(CommonTCFKeys.iabTcf2TCString.GetRawValue(), tcString);
            Preferences.Set(CommonTCFKeys.iabTcf2CmpSdkId.GetRawValue(), values["CmpId"]?.ToObject<int>() ?? 0);
            Preferences.Set(CommonTCFKeys.iabTcf2CmpSdkVersion.GetRawValue(), values["CmpVersion"]?.ToObject<int>() ?? 0);
            Preferences.Set(CommonTCFKeys.iabTcf2PolicyVersion.GetRawValue(), values["TcfPolicyVersion"]?.ToObject<int>() ?? 0);
            Preferences.Set(CommonTCFKeys.iabTcf2GdprApplies.GetRawValue(), values["gdprApplies"]?.ToObject<int>() ?? 1);
            Preferences.Set(CommonTCFKeys.iabTcf2PublisherCC.GetRawValue(), publisherCC);
            Preferences.Set(CommonTCFKeys.iabTcf2PurposeOneTreatment.GetRawValue(), values["PurposeOneTreatment"]?.ToObject<int>() ?? 0);
            // Only the chosen key is written; the other one is left as it was.
            Preferences.Set((nonStandardTexts ? CommonTCFKeys.iabTcf2UseNonStandardTexts : CommonTCFKeys.iabTcf2UseNonStandardStacks).GetRawValue(), nonStandard);
            Preferences.Set(CommonTCFKeys.iabTcf2VendorConsents.GetRawValue(), bitField(vendorConsents, vendorLength));
            Preferences.Set(CommonTCFKeys.iabTcf2VendorLegitimateInterests.GetRawValue(), bitField(vendorLI, vendorLength));
            Preferences.Set(CommonTCFKeys.iabTcf2PurposeConsents.GetRawValue(), bitField(purposes, 24));
            Preferences.Set(CommonTCFKeys.iabTcf2PurposeLegitimateInterests.GetRawValue(), bitField(purposesLI, 24));
            Preferences.Set(CommonTCFKeys.iabTcf2SpecialFeaturesOptIns.GetRawValue(), bitField(specialFeatures, 12));
            Preferences.Set(CommonTCFKeys.iabTcf2PublisherConsent.GetRawValue(), bitField(new List<int>(), 24));
            Preferences.Set(CommonTCFKeys.iabTcf2PublisherLegitimateInterests.GetRawValue(), bitField(new List<int>(), 24));
            Preferences.Set(CommonTCFKeys.iabTcf2PublisherCustomPurposesConsents.GetRawValue(), bitField(customConsent, numCustom));
            Preferences.Set(CommonTCFKeys.iabTcf2PublisherCustomPurposesLegitimateInterests.GetRawValue(), bitField(customLI, numCustom));
            // One key per restricted purpose: a character per vendor, "0" not allowed, "1" consent
            // required, "2" legitimate interest required, "_" no restriction.
            for (int purpose = 1; purpose <= 11; purpose++)
            {
                // The purpose number is appended to the raw key name, giving one key per purpose
                // from 1 to 11.
                string key = CommonTCFKeys.iabTcf2PublisherRestrictions.GetRawValue() + purpose;
                var forPurpose = restrictions.Where(r => r.Key.purpose == purpose).ToList();
                if (forPurpose.Count == 0)
                {
                    // Removing the key keeps a purpose whose restrictions are gone from reporting
                    // an old value.
                    if (Preferences.ContainsKey(key)) Preferences.Remove(key);
                    continue;
                }
                // With vendorLength 5 and purpose 3 restricting vendors 2 and 4 as type 1, the
                // stored value is "_1_1_"; the length grows when a restricted vendor id exceeds
                // vendorLength.
                var chars = Enumerable.Repeat('_', Math.Max(vendorLength, forPurpose.Max(r => maxOf(r.Value)))).ToArray();
                foreach (var r in forPurpose)
                    foreach (int vendor in r.Value)
                        chars[vendor - 1] = (char)('0' + r.Key.type);
                Preferences.Set(key, new string(chars));
            }
            return tcString;
        }

        /// <summary>
        /// Every stored TCF value under its current key name: the numbers as numbers, the rest as
        /// strings, and the publisher restrictions per purpose.
        /// </summary>
        public JObject getAllTCFStringsFromLocalStorage()
        {
            // These keys are read back as numbers; every other key is read as a string.
            var intKeys = new[] { CommonTCFKeys.iabTcf2CmpSdkId, CommonTCFKeys.iabTcf2CmpSdkVersion, CommonTCFKeys.iabTcf2PolicyVersion,
                CommonTCFKeys.iabTcf2GdprApplies, CommonTCFKeys.iabTcf2PurposeOneTreatment, CommonTCFKeys.iabTcf2UseNonStandardStacks,
                CommonTCFKeys.iabTcf2UseNonStandardTexts };
            var result = new JObject();
            foreach (CommonTCFKeys key in Enum.GetValues(typeof(CommonTCFKeys)))
            {
                string name = key.GetRawValue();
                if (key == CommonTCFKeys.iabTcf2PublisherRestrictions)
                {
                    // Same 1-to-11 range the writer uses, so each per-purpose restriction key it
                    // wrote is found.
                    for (int purpose = 1; purpose <= 11; purpose++)
                        if (Preferences.ContainsKey(name + purpose)) result[name + purpose] = Preferences.Get(name + purpose, (string)null);
                    continue;
                }
                if (!Preferences.ContainsKey(name)) continue;
                // Absent keys are skipped above, so the defaults here never reach the result.
                result[name] = intKeys.Contains(key) ? Preferences.Get(name, 0) : Preferences.Get(name, (string)null);
            }
            return result;
        }

        /// <summary>Base64url (RFC 4648 section 5) of a bit string, zero-padded to whole bytes, without "=".</summary>
        internal static string toBase64Url(string bits)
        {
            // Pads to whole bytes, then to whole 6-bit groups: 8 bits become 12 (two characters),
            // while 20 bits become 24 in the first step and need nothing more.
            if (bits.Length % 8 != 0) bits = bits.PadRight(bits.Length + 8 - bits.Length % 8, '0');
            if (bits.Length % 6 != 0) bits = bits.PadRight(bits.Length + 6 - bits.Length % 6, '0');
            var sb = new StringBuilder();
            for (int i = 0; i < bits.Length; i += 6)
                sb.Append(Base64UrlAlphabet[Convert.ToInt32(bits.Substring(i, 6), 2)]);
            return sb.ToString();
        }

        /// <summary>
        /// A vendor section: MaxVendorId (16 bits), then whichever is shorter of a bit field (one bit
        /// per vendor) or a range list (IsRangeEncoding set).
        /// </summary>
        private static void appendVendorSection(StringBuilder sb, List<int> vendors)
        {
            // An empty list writes MaxVendorId 0, then "0" with an empty bit field, since 12 range
            // bits are never shorter than 0.
            int max = maxOf(vendors);
            appendInt(sb, max, 16);
            var ranges = new StringBuilder();
            appendRanges(ranges, vendors);
            // Vendors 1 to 100 take 45 range bits against 100 field bits, so ranges win; vendors
            // [1, 3] take 46 against 3, so the field "101" wins.
            if (ranges.Length < max)
            {
                sb.Append('1');
                sb.Append(ranges);
            }
            else
            {
                sb.Append('0');
                sb.Append(bitField(vendors, max));
            }
        }

        /// <summary>
        /// NumEntries (12 bits), then per run of consecutive ids: IsARange (1 bit), the start id
        /// (16 bits) and, for a range, the end id (16 bits).
        /// </summary>
        private static void appendRanges(StringBuilder sb, List<int> ids)
        {
            // Duplicates and order don't matter: [5, 1, 2, 3, 5] gives runs (1, 3) and (5, 5).
            var sorted = ids.Distinct().OrderBy(i => i).ToList();
            var runs = new List<(int start, int end)>();
            foreach (int id in sorted)
            {
                // Extends the last run only when the id follows its end directly.
                if (runs.Count > 0 && runs[runs.Count - 1].end == id - 1) runs[runs.Count - 1] = (runs[runs.Count - 1].start, id);
                else runs.Add((id, id));
            }
            // More than 4095 runs, or an id above 65535, throws in appendInt.
            appendInt(sb, runs.Count, 12);
            foreach (var (start, end) in runs)
            {
                sb.Append(start == end ? '0' : '1');
                appendInt(sb, start, 16);
                if (start != end) appendInt(sb, end, 16);
            }
        }

        /// <summary>"1" at position n-1 for each id n, "0" elsewhere, over length bits.</summary>
        internal static string bitField(IEnumerable<int> ids, int length)
        {
            // A negative length gives an empty string.
            var chars = Enumerable.Repeat('0', Math.Max(length, 0)).ToArray();
            foreach (int id in ids)
                if (id >= 1 && id <= chars.Length) chars[id - 1] = '1';
            return new string(chars);
        }

        private static void appendInt(StringBuilder sb, int value, int bits) => appendLong(sb, value, bits);

        private static void appendLong(StringBuilder sb, long value, int bits)
        {
            // For 63 bits or more the upper check is skipped: any non-negative long fits, and 1L
            // << 63 would overflow.
            if (value < 0 || (bits < 63 && value >= (1L << bits)))
                throw new ArgumentOutOfRangeException(nameof(value), value + " does not fit in " + bits + " bits");
            sb.Append(Convert.ToString(value, 2).PadLeft(bits, '0'));
        }

        /// <summary>Two letters, 6 bits each, "A" = 0.</summary>
        private static void appendLetters(StringBuilder sb, string letters)
        {
            // Needs at least two characters or Substring throws; both callers pass
            // countryOrDefault results.
            foreach (char c in letters.ToUpperInvariant().Substring(0, 2))
                appendInt(sb, c - 'A', 6);
        }

        private static string countryOrDefault(string value, string fallback = "AA")
        {
            // "de-DE" gives "DE"; null, "1A" or "x" give the fallback.
            return value != null && value.Length >= 2 && value.Substring(0, 2).All(char.IsLetter) ? value.Substring(0, 2).ToUpperInvariant() : fallback;
        }

        private static long deciseconds(JToken date)
        {
            // A missing date means the current time; a date without a kind is treated as UTC.
            DateTime value = date?.ToObject<DateTime>() ?? DateTime.UtcNow;
            if (value.Kind == DateTimeKind.Unspecified) value = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            // Milliseconds divided by 100: 1,000,000 ms gives 10,000.
            return new DateTimeOffset(value).ToUnixTimeMilliseconds() / 100;
        }

        private static List<int> ids(JToken array)
        {
            // Anything other than a JArray, including null, gives an empty list.
            return array is JArray a ? a.Select(t => t.ToObject<int>()).ToList() : new List<int>();
        }

        /// <summary>
        /// An empty list counts as 0, which the vendor sections write as MaxVendorId 0.
        /// </summary>
        private static int maxOf(List<int> ids) => ids.Count == 0 ? 0 : ids.Max();

        /// <summary>
        /// restrictions[purposeId][vendorId] = type, grouped as (purpose, type) -> vendor ids; keys
        /// that are not numbers are skipped.
        /// </summary>
        private static List<KeyValuePair<(int purpose, int type), List<int>>> publisherRestrictions(JObject restrictions)
        {
            // Sorted by purpose, then type, which fixes the order of restriction entries in the
            // string.
            var grouped = new SortedDictionary<(int purpose, int type), List<int>>();
            if (restrictions == null) return grouped.ToList();
            foreach (var purpose in restrictions.Properties())
            {
                // Purposes whose value is not an object are skipped along with non-numeric names.
                if (!int.TryParse(purpose.Name, out int purposeId) || purpose.Value is not JObject vendors) continue;
                foreach (var vendor in vendors.Properties())
                {
                    if (!int.TryParse(vendor.Name, out int vendorId)) continue;
                    // The vendor's value is the restriction type; a type above 3 later throws at
                    // the 2-bit write.
                    var key = (purposeId, vendor.Value.ToObject<int>());
                    if (!grouped.TryGetValue(key, out var list)) grouped[key] = list = new List<int>();
                    list.Add(vendorId);
                }
            }
            return grouped.ToList();
        }
    }
}
