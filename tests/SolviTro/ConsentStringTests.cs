/*
 * Checks the consent strings the SDK stores after a start and a consent action, mostly by reading
 * fields by offset and width out of the bit text from Bits, with the fields lying back to back.
 * The Fibonacci helper reads the variable-length numbers of a GPP header. The class shares the
 * collection's fixture and resets it before each test.
 */
using Newtonsoft.Json.Linq;
using SolviTro;
using Xunit;
using static LanvaNix.Tests.SolviTro.SolviTroServerFixture;

namespace LanvaNix.Tests.SolviTro;

/// <summary>The consent strings the SDK computes, and the rules they rest on.</summary>
[Collection("SolviTro")]
public class ConsentStringTests
{
    readonly SolviTroServerFixture server;

    public ConsentStringTests(SolviTroServerFixture server)
    {
        this.server = server;
        server.Reset();
    }

    [Fact]
    public async Task TcStringEncodesTheCoreSegmentBitFields()
    {
        var sdk = await server.StartAsync();
        sdk.bannerAccept();
        string tc = server.Pref("IABTCF_TCString");
        // Only the URL-safe Base64 alphabet appears, with no '=' padding.
        Assert.Matches("^[A-Za-z0-9_-]+$", tc);
        string bits = Bits(tc);
        Assert.Equal(2, Int(bits, 0, 6));
        // The 36-bit field at 6 counts 100 ms steps from the Unix epoch and must equal midnight
        // UTC today, so the stored time is cut to the day.
        Assert.Equal(DateTime.UtcNow.Date, DateTime.UnixEpoch.AddMilliseconds(100.0 * Convert.ToInt64(bits.Substring(6, 36), 2)));
        Assert.Equal(28, Int(bits, 78, 12));
        // Letters are 6-bit offsets from 'A': 4 and 13 give E and N.
        Assert.Equal("EN", $"{(char)('A' + Int(bits, 108, 6))}{(char)('A' + Int(bits, 114, 6))}");
        Assert.Equal(80, Int(bits, 120, 12));
        Assert.Equal(5, Int(bits, 132, 6));
        // The special-feature and purpose preferences are the very bits at 140 and 152, 12 and 24
        // characters long.
        Assert.Equal(server.Pref("IABTCF_SpecialFeaturesOptIns"), bits.Substring(140, 12));
        Assert.Equal(server.Pref("IABTCF_PurposeConsents"), bits.Substring(152, 24));
        Assert.StartsWith("1100001", bits.Substring(152, 24));
        Assert.Equal("DE", $"{(char)('A' + Int(bits, 201, 6))}{(char)('A' + Int(bits, 207, 6))}");
        // Vendor consents: MaxVendorId 3, bit field (shorter than ranges) 111.
        Assert.Equal(3, Int(bits, 213, 16));
        Assert.Equal("0111", bits.Substring(229, 4));
        // Vendor LI: MaxVendorId 8, bit field, then one publisher restriction: purpose 2, consent
        // required (1), one range entry holding vendor 3.
        Assert.Equal(8, Int(bits, 233, 16));
        // Nine bits, the flag 0 and the eight-character preference, run from 249 to 257, so the
        // restriction count starts at 258.
        Assert.Equal("0" + server.Pref("IABTCF_VendorLegitimateInterests"), bits.Substring(249, 9));
        Assert.Equal(1, Int(bits, 258, 12));
        // The restriction fields sit back to back: 270 + 6 = 276, + 2 = 278, + 12 = 290, + 1 =
        // 291.
        Assert.Equal((2, 1, 1, 0, 3), (Int(bits, 270, 6), Int(bits, 276, 2), Int(bits, 278, 12), Int(bits, 290, 1), Int(bits, 291, 16)));
        // The restriction preference has one character per vendor up to MaxVendorId 8: vendor 3
        // holds type 1, the rest '_'.
        Assert.Equal("__1_____", server.Pref("IABTCF_PublisherRestrictions2"));
    }

    [Fact]
    public async Task UsPrivacyAndGppStringsFollowTheSaleCategory()
    {
        var sdk = await server.StartAsync(("countryCodeOverride", "US"));
        Assert.Equal("1YNN", server.Pref(OTCoreConstants.CCPA_Key));
        // Reject-all flips the third character of the US privacy string from N to Y.
        sdk.bannerRejectAll();
        Assert.Equal("1YYN", server.Pref(OTCoreConstants.CCPA_Key));
        string gpp = server.Pref("IABGPP_HDR_GppString");
        Assert.Equal("6_8", server.Pref("IABGPP_HDR_Sections"));
        // After the header, the sections follow in the order IABGPP_HDR_Sections lists them,
        // joined by '~'.
        var parts = gpp.Split('~');
        Assert.Equal(3, parts.Length);
        Assert.Equal("1YYN", parts[1]);
        Assert.Equal(server.Pref("IABGPP_8_String"), parts[2]);
    }

    [Fact]
    public async Task UsNationalStringTellsTheSharingNoticeApartFromTheSharingOptOutNotice()
    {
        await server.StartAsync(("countryCodeOverride", "US"));
        // The static category map is saved here and restored in finally, with the section 7 string
        // removed, so later tests see neither change.
        var categories = GPPMobileDataModel.gppCategoriesMap;
        try
        {
            // Sale is mapped to a category, sharing is not: the sharing notice follows the sale notice.
            GPPMobileDataModel.initializeGPPMobileDataModel(new JObject { ["categoryIds"] = new JObject { ["salePI"] = "C0004" } });
            USStringNationalConsentModel.computeUSNationalString();
            string bits = Bits(server.Pref("IABGPP_7_String"));
            Assert.Equal(("01", "01", "00"), (bits.Substring(6, 2), bits.Substring(8, 2), bits.Substring(10, 2)));
        }
        finally
        {
            GPPMobileDataModel.gppCategoriesMap = categories;
            PreferencesProxy.sharedInstance.Remove("IABGPP_7_String");
        }
    }

    [Fact]
    public async Task TcfKeysMoveToGppAndBack()
    {
        var sdk = await server.StartAsync();
        sdk.bannerAccept();
        string tc = server.Pref("IABTCF_TCString");
        string purposes = server.Pref("IABTCF_PurposeConsents");

        // A US start moves the TCF values under GPP keys and removes the TCF key; a start without
        // the override moves them back.
        await server.StartAsync(("countryCodeOverride", "US"));
        Assert.Equal(tc, server.Pref("IABGPP_2_String"));
        Assert.Equal(purposes, server.Pref("IABGPP_TCFEU2_PurposeConsents"));
        Assert.Null(server.Pref("IABTCF_TCString"));

        await server.StartAsync();
        Assert.Equal(tc, server.Pref("IABTCF_TCString"));
        Assert.Null(server.Pref("IABGPP_2_String"));
    }

    [Fact]
    public void GppHeaderGroupsConsecutiveSectionsIntoRanges()
    {
        var header = GPPHeader.setupEncodedHeader(new[] { TELDANIXEnums.GPPSectionID.usca, TELDANIXEnums.GPPSectionID.tcfeuv2,
            TELDANIXEnums.GPPSectionID.upsv1, TELDANIXEnums.GPPSectionID.usnat }).constructHeader();
        string bits = Bits(header);
        Assert.Equal((3, 1, 2), (Int(bits, 0, 6), Int(bits, 6, 6), Int(bits, 12, 12)));
        // Entries start at bit 24, after the 6-, 6- and 12-bit fields; each opens with one flag
        // bit, 0 for a single id and 1 for a range.
        int at = 24;
        // Section 2 alone, then the range 6..8 given as offset 4 from 2 and length 2.
        Assert.Equal('0', bits[at++]);
        Assert.Equal(2, Fibonacci(bits, ref at));
        Assert.Equal('1', bits[at++]);
        Assert.Equal(4, Fibonacci(bits, ref at));
        Assert.Equal(2, Fibonacci(bits, ref at));
    }

    /// <summary>Fibonacci code (1, 2, 3, 5, ...), ended by two ones.</summary>
    static int Fibonacci(string bits, ref int at)
    {
        // a and b step through 1, 2, 3, 5, ... one step per bit; each 1 adds the current a, and a
        // 1 right after a 1 stops without adding, leaving at just past it. Example: 1011 adds 1,
        // skips, adds 3 and stops at the last 1, giving 4. Input with no two adjacent ones runs
        // past the end and throws IndexOutOfRangeException.
        int value = 0, a = 1, b = 2;
        for (bool last = false; ; at++)
        {
            if (bits[at] == '1') { if (last) { at++; return value; } value += a; last = true; }
            else last = false;
            (a, b) = (b, a + b);
        }
    }

    [Fact]
    public async Task ConsentExpiresAfterTheReconsentFrequencyOrBeforeTheReconsentDate()
    {
        var sdk = await server.StartAsync();
        sdk.bannerAccept();
        // Dates are stored as DateTime ticks in text; 364 days sits inside the 365-day frequency
        // while 366 falls outside it.
        PreferencesProxy.sharedInstance.Set("SolviTro_lastConsentDate", DateTime.UtcNow.AddDays(-364).Ticks.ToString());
        await server.StartAsync();
        Assert.False(sdk.showBanner);
        Assert.False(sdk.shouldShowBanner);

        // Past ReconsentFrequencyDays (365) the saved consent is dropped and the banner asked again.
        PreferencesProxy.sharedInstance.Set("SolviTro_lastConsentDate", DateTime.UtcNow.AddDays(-366).Ticks.ToString());
        await server.StartAsync();
        Assert.True(sdk.showBanner);
        Assert.True(sdk.shouldShowBanner);
        Assert.Equal(101, sdk.bannerDisplayReasonCode);

        // The domain's LastReconsentDate is 2025-01-01: a consent from before it is asked again.
        sdk.bannerAccept();
        Assert.False(sdk.isCachedConsentPriorToReconsent());
        // Just after accepting, the cached consent is newer than the reconsent date; backdating it
        // to the day before makes it count as prior.
        PreferencesProxy.sharedInstance.Set("SolviTro_lastConsentDate", new DateTime(2024, 12, 31).Ticks.ToString());
        Assert.True(sdk.isCachedConsentPriorToReconsent());
    }
}
