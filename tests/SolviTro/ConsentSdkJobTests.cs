/*
 * Runs the consent SDK's jobs end to end against the fixture's replacement server. Each test
 * starts a CMPSDK through server.StartAsync, optionally overriding start parameters as name–value
 * pairs, then drives banner, preference-centre, vendor or profile calls and checks the SDK's JSON
 * data, consent statuses and stored preferences. The fixture is shared by the SolviTro collection,
 * so xUnit runs these tests one at a time, and the constructor, run for each test, resets it
 * first.
 */
using Newtonsoft.Json.Linq;
using SolviTro;
using Xunit;

namespace LanvaNix.Tests.SolviTro;

/// <summary>The SDK's jobs through CMPSDK as the app calls them, against the replacement server.</summary>
[Collection("SolviTro")]
public class ConsentSdkJobTests
{
    readonly SolviTroServerFixture server;

    public ConsentSdkJobTests(SolviTroServerFixture server)
    {
        this.server = server;
        server.Reset();
    }

    /// <summary>
    /// Returns the first preference-centre group with that CustomGroupId; if none matches, First
    /// throws InvalidOperationException and the test fails at the lookup.
    /// </summary>
    static JObject Group(CMPSDK sdk, string id) => (JObject)sdk.dataForPreferenceCenter["groups"].First(g => (string)g["CustomGroupId"] == id);

    [Fact]
    public async Task StartChecksParametersThenLoadsDomainDataAndVendorLists()
    {
        var missing = SolviTroServerFixture.Params();
        missing.Remove("apiVersion");
        // A missing key comes back as a result with hasException set and a message naming the key,
        // not as a thrown exception.
        var refused = await server.Sdk.StartSDK(missing);
        Assert.True(refused.hasException);
        Assert.Equal("missing sdk key with name: apiVersion", refused.exception.Message);

        var sdk = await server.StartAsync();
        Assert.Equal("We value your privacy", (string)sdk.DomainData["BannerTitle"]);
        var vendors = (JArray)sdk.dataForVendorList["vendors"];
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 8, 89, 2577 }, vendors.Select(v => (int)v["id"]));
        // Vendor 4 is switched off by the domain's override, vendor 5 is newer than the vendor list version.
        Assert.Equal(new[] { 1, 2, 3, 8 }, vendors.Where(v => (bool)v["shouldShowVendor"] && !(bool)v["isGoogleVendor"]).Select(v => (int)v["id"]));
        Assert.True(sdk.shouldShowBanner);
        Assert.Equal(101, sdk.bannerDisplayReasonCode);
    }

    [Fact]
    public async Task BuildsBannerAndPreferenceCentreDataInBothLayouts()
    {
        var sdk = await server.StartAsync();
        Assert.Equal("#FFFFFF", (string)sdk.dataForBanner["backgroundColorCalculated"]);
        Assert.Contains("<b>4</b> partners", (string)sdk.dataForBanner["descriptionText"]);
        // The start leaves the banner logo as a file on disk and puts its path into the banner
        // data.
        Assert.True(File.Exists((string)sdk.dataForBanner["logoLocalPathForBanner"]));
        // Parents come first, each followed by its children; empty branches are dropped.
        Assert.Equal(new[] { "C0001", "C0002", "C0004", "C0005", "C0006", "IAB2V2_1", "IAB2V2_2", "IAB2V2_7", "ISF2V2_1" },
            sdk.dataForPreferenceCenter["groups"].Select(g => (string)g["CustomGroupId"]));
        Assert.Equal("Vendors", (string)sdk.dataForVendorList["screenTitle"]);

        // With apiVersion 6.20.0 the other layout is built; the JObject indexer gives null only
        // for an absent key, so backgroundColorCalculated is left out rather than set to JSON
        // null.
        sdk = await server.StartAsync(("apiVersion", "6.20.0"));
        Assert.Equal("Privacy preference centre", (string)sdk.dataForBanner["preferenceCenterMainText"]);
        Assert.Null(sdk.dataForBanner["backgroundColorCalculated"]);
        Assert.Equal("Privacy preference centre", (string)sdk.dataForPreferenceCenter["mainText"]);
    }

    [Fact]
    public async Task PreferenceCentreWithoutAVendorListShowsNoVendorCounts()
    {
        var sdk = await server.StartAsync();
        var serverData = new JObject { ["culture"] = new JObject { ["DomainData"] = sdk.DomainData } };
        // The preference-centre data is deep-cloned so the update writes into the copy, not into
        // the started SDK's own object.
        var pc = (JObject)sdk.dataForPreferenceCenter.DeepClone();
        string tcf22 = TELDANIXEnums.IABTCFPrefix.IAB.ToString().getCustomGroupIdPrefix(TELDANIXEnums.IABTCFVersion.V2_2);
        // A start whose vendor list could not be fetched passes no vendor list.
        var updated = PCHelper.updateDataForPreferenceCenter(serverData, pc, null, tcf22, false);
        // A missing key would cast to null and fail, so each group must carry VendorsCount as an
        // empty string.
        Assert.All(updated["groups"], g => Assert.Equal("", (string)g["VendorsCount"]));
    }

    [Fact]
    public async Task AcceptAllThenRejectAllThenClose()
    {
        var sdk = await server.StartAsync();
        sdk.bannerAccept();
        Assert.All(new[] { "C0002", "C0005", "IAB2V2_1" }, id => Assert.Equal(1, sdk.getConsentStatusForCategory(id)));
        Assert.False(sdk.shouldShowBanner);

        sdk.preferenceCenterRejectAll();
        Assert.All(new[] { "C0002", "C0005", "IAB2V2_1" }, id => Assert.Equal(0, sdk.getConsentStatusForCategory(id)));
        // C0001 stays at 1 through reject-all, unlike the other groups.
        Assert.Equal(1, sdk.getConsentStatusForCategory("C0001"));

        sdk.bannerAccept();
        // In this sequence the accept does not stick: after bannerClose, C0002 reads 0 again, the
        // value reject-all left.
        sdk.bannerClose();
        Assert.Equal(0, sdk.getConsentStatusForCategory("C0002"));
    }

    [Fact]
    public async Task CategoryToggleFollowsParentChildRulesAndSaves()
    {
        var sdk = await server.StartAsync();
        sdk.updateConsentValueForCategory("C0004", true);
        Assert.Equal(1, (int)Group(sdk, "C0005")["uiControlState"]);
        Assert.Equal(1, (int)Group(sdk, "C0006")["uiControlState"]);

        sdk.updateConsentValueForCategory("C0005", false);
        Assert.Equal(0, (int)Group(sdk, "C0004")["uiControlState"]);
        // The statuses are read after saveChanges, which stores the toggled states: the parent
        // went to 0 with its child, while C0006 kept the 1 it got from the parent.
        sdk.saveChanges();
        Assert.Equal(1, sdk.getConsentStatusForCategory("C0006"));
        Assert.Equal(0, sdk.getConsentStatusForCategory("C0005"));
        Assert.Equal(0, sdk.getConsentStatusForCategory("C0004"));
    }

    [Fact]
    public async Task SdkTogglesDecideTheirCategory()
    {
        var sdk = await server.StartAsync();
        sdk.bannerAccept();
        sdk.updateConsentValueForSDK("sdk-analytics", false);
        Assert.False((bool)sdk.getAllSDKConsents()["sdk-analytics"]);
        Assert.True((bool)sdk.getAllSDKConsents()["sdk-crash"]);
        // With one SDK of the group off the group still shows 1; once both are off in the
        // comma-separated call it drops to 0.
        Assert.Equal(1, (int)Group(sdk, "C0002")["uiControlState"]);

        sdk.updateConsentValueForSDKs("sdk-analytics,sdk-crash", false);
        Assert.Equal(0, (int)Group(sdk, "C0002")["uiControlState"]);
    }

    [Fact]
    public async Task VendorConsentReachesTheTcfAndAdditionalConsentStrings()
    {
        var sdk = await server.StartAsync();
        sdk.bannerAccept();
        // Vendor consents are stored as one character per vendor id from 1, so 111 means vendors 1
        // to 3 are on; the additional-consent string lists vendors 89 and 2577 after 1~, joined by
        // a dot.
        Assert.StartsWith("111", server.Pref("IABTCF_VendorConsents"));
        Assert.Equal("1~89.2577", server.Pref("IABTCF_AddtlConsent"));

        sdk.updateConsentValueForVendor("2", false);
        sdk.updateConsentValueForGoogleVendor("89", false);
        Assert.False((bool)sdk.getUnsavedVendorListChanges()["2"]["consent"]);
        sdk.saveChanges();
        // Saving turns vendor 2's character to 0 and drops 89 from the additional-consent list.
        Assert.StartsWith("101", server.Pref("IABTCF_VendorConsents"));
        Assert.Equal("1~2577", server.Pref("IABTCF_AddtlConsent"));
    }

    [Fact]
    public async Task ReadsStatusVendorInfoAndSavedConsents()
    {
        var sdk = await server.StartAsync();
        Assert.Equal(-1, sdk.getConsentStatusForCategory("NO_SUCH_GROUP"));
        Assert.Equal("Use limited data to select advertising", (string)sdk.getVendorPurposeByID("2")["name"]);
        Assert.Equal("Use precise geolocation data", (string)sdk.getVendorSpecialFeatureByID("1")["name"]);
        sdk.bannerAccept();
        var saved = sdk.getAllSavedConsentValuesFromDisk();
        Assert.Equal(1, (int)saved["SolviTro_C0002"]);
        Assert.Equal(sdk.dataSubjectID, (string)sdk.getDsIdDetails()["dsidValue"]);
    }

    [Fact]
    public async Task ProfilesSwitchRenameListAndDelete()
    {
        // The profile names take the first eight hex digits of a new GUID, so they are unique to
        // this run.
        string run = Guid.NewGuid().ToString("N")[..8], alice = "alice-" + run, bob = "bob-" + run, carol = "carol-" + run;
        var sdk = await server.StartAsync(("identifier", alice));
        sdk.bannerAccept();
        await server.Settle();
        var events = new List<JObject>();
        EventHandler<SolviTroEventArgs> handler = (_, e) =>
        {
            // The lock guards the list in case the handler runs on a thread other than the test's.
            if (e.eventName == SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning) lock (events) events.Add(e.eventPropertybag);
        };
        sdk.SolviTroEventsSubscription += handler;
        try
        {
            await server.Restarted(() => sdk.switchUserProfile(bob));
            Assert.Equal(bob, sdk.dataSubjectID);
            Assert.Contains(sdk.userProfiles(), p => (string)p["SolviTro_ConsentLoggingIdentifier"] == alice && !(bool)p["isActiveProfile"]);

            sdk.renameProfile(alice, carol);
            sdk.deleteProfile(carol);
            // Across switch, rename and delete exactly three warnings arrive, with these ids in
            // this order.
            Assert.Equal(new[] { 1007, 1011, 1004 }, events.Select(e => (int)e["id"]));
            Assert.DoesNotContain(sdk.userProfiles(), p => (string)p["SolviTro_ConsentLoggingIdentifier"] == carol);
        }
        finally { sdk.SolviTroEventsSubscription -= handler; }
    }

    [Fact]
    public async Task ConsentIsLoggedThenSyncedToAnotherDevice()
    {
        var sdk = await server.StartAsync(("identifier", "dana"));
        sdk.bannerAccept();
        // The test polls until an entry for dana has reached the server's log, then reads the
        // latest one.
        await SolviTroServerFixture.Eventually(() => server.Log.For("dana").Any());
        var receipt = server.Log.For("dana").Last().Payload;
        Assert.Contains(receipt["purposes"]!.AsArray(), p => (string)p!["Id"] == "7e1f5a2c-0002" && (string)p["TransactionType"] == "CONFIRMED");
        Assert.Equal(server.Pref("IABTCF_TCString"), (string)receipt["tcStringV2"]);

        // A new device: nothing stored, the same user signs in with profile sync on.
        sdk.ClearTELDANIXData();
        // Local data is gone, so the accepted C0002 and the hidden banner come back through the
        // synced profile, fetched with the auth token.
        sdk = await server.StartAsync(("identifier", "dana"), ("syncProfile", "true"), ("syncProfileAuth", "token-dana"));
        Assert.Equal(1, sdk.getConsentStatusForCategory("C0002"));
        Assert.False(sdk.shouldShowBanner);
    }

    [Fact]
    public async Task MigrationServiceWritesTheConsentStringAndCmpApiStartUsesBannerApi()
    {
        var sdk = await server.StartAsync();
        sdk.bannerAccept();
        await server.Settle();
        // The private isCmpApiEnabled field is fetched by reflection so finally can set it back to
        // false whatever happens, keeping later starts off the CMP API path.
        var cmpApiField = typeof(CMPSDK).GetField("isCmpApiEnabled", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        try
        {
            sdk.EnableCmpApi();
            // The consent-string preference is Base64 of UTF-8 JSON whose groupConsents map holds
            // each group's status.
            var consent = JObject.Parse(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(server.Pref("OTConsentString"))));
            Assert.Equal(1, (int)consent["groupConsents"]["C0002"]);

            sdk = await server.StartAsync();
            // With the CMP API on, a new start fills titleText with the domain's BannerTitle seen
            // in the first test.
            Assert.Equal("We value your privacy", (string)sdk.dataForBanner["titleText"]);
        }
        finally { cmpApiField.SetValue(sdk, false); }
    }
}
