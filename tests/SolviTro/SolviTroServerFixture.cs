using Backend.SolviTro;
using SolviTro;
using Xunit;

namespace LanvaNix.Tests.SolviTro;

[CollectionDefinition("SolviTro")]
public class SolviTroCollection : ICollectionFixture<SolviTroServerFixture> { }

/// <summary>
/// The consent SDK's replacement server on a free 127.0.0.1 port, the SDK pointed at it
/// (SOLVITRO_SERVER), and the device services the SDK's preferences need.
/// </summary>
public sealed class SolviTroServerFixture : IAsyncLifetime
{
    Backend.RunningServer server;
    public SolviTroConsentLog Log { get; private set; }
    public CMPSDK Sdk => CMPSDK.sharedInstance;

    public Task InitializeAsync()
    {
        // The SDK keeps its files under the local application data folder: one of this run's own,
        // so runs side by side (or the app) don't write the same profile files.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("lanvanix-solvitro-").FullName);
        try { Microsoft.Maui.Storage.Preferences.Default.ContainsKey("probe"); }
        catch (Exception)
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LANVANIX_DATA_DIR")))
                Environment.SetEnvironmentVariable("LANVANIX_DATA_DIR", Path.Combine(Path.GetTempPath(), "lanvanix-tests-" + Environment.ProcessId));
            Maui.iOS.Essentials.DeviceServices.Install(typeof(SolviTroServerFixture).Assembly, () => true, action => action());
        }
        server = Backend.Server.Start("http://127.0.0.1:0", app => Log = app.MapSolviTro());
        Environment.SetEnvironmentVariable("SOLVITRO_SERVER", server.Url);
        return Task.CompletedTask;
    }

    public Task DisposeAsync()
    {
        server.Dispose();
        return Task.CompletedTask;
    }

    /// <summary>The parameters the app passes (TELDANIXHelper), with the given ones added or replaced.</summary>
    public static Dictionary<string, string> Params(params (string key, string value)[] extra)
    {
        var p = new Dictionary<string, string>
        {
            ["domaindata_url"] = "https://mobile-data.solvitro.io/bannersdk/v2/applicationdata",
            ["storageLocation"] = "cdn.cookielaw.org", ["domainIdentifier"] = "lanvanix-test-domain",
            ["languageCode"] = "en", ["apiVersion"] = "202407.1.0", ["countryCodeOverride"] = "",
        };
        foreach (var (key, value) in extra) p[key] = value;
        return p;
    }

    /// <summary>
    /// Starts the SDK as the app does. Starting with another data subject makes the SDK switch
    /// profile and start again in the background, beside this start; so the switch is made first
    /// (switchUserProfile) and its restart awaited.
    /// </summary>
    public async Task<CMPSDK> StartAsync(params (string key, string value)[] extra)
    {
        await Settle();
        var parameters = Params(extra);
        parameters.TryGetValue("identifier", out var wanted);
        if (Sdk.DomainData != null && NeedsSwitch(wanted))
            await Restarted(() => Sdk.switchUserProfile(wanted));
        var result = await Sdk.StartSDK(parameters);
        Assert.False(result.hasException, result.exception?.ToString());
        return Sdk;
    }

    bool NeedsSwitch(string wanted)
    {
        var active = Sdk.userProfiles().FirstOrDefault(p => (bool)p["isActiveProfile"]);
        bool anonymous = active != null && active.TryGetValue("SolviTro_UID_isAnonymous", out var a) && (bool)a;
        return wanted == null ? !anonymous : Sdk.dataSubjectID != wanted;
    }

    /// <summary>Runs the action and waits for the SDK's restart it causes (cmp_bannerDataAvail) to end.</summary>
    public async Task Restarted(Action action)
    {
        var done = new TaskCompletionSource();
        EventHandler<SolviTroEventArgs> handler = (_, e) => { if (e.eventName == SolviTroEvent.EventNamesEnum.cmp_bannerDataAvail) done.TrySetResult(); };
        Sdk.SolviTroEventsSubscription += handler;
        try
        {
            action();
            await done.Task.WaitAsync(TimeSpan.FromSeconds(15));
            // The restart still stores a few values after raising the event.
            await Task.Delay(500);
        }
        finally { Sdk.SolviTroEventsSubscription -= handler; }
    }

    /// <summary>
    /// Waits until the consent-logging queue is sent and the uploads answered: the SDK stores its
    /// receipt flag from a pool thread, which must not meet the next start's profile reads.
    /// </summary>
    public async Task Settle()
    {
        for (int i = 0, seen = -1; i < 50; i++)
        {
            string queue = Pref("SolviTro_SendQueue");
            int receipts = Log.Receipts.Count;
            if ((queue == null || queue == "[]") && receipts == seen) return;
            seen = receipts;
            await Task.Delay(200);
        }
    }

    /// <summary>Forgets the consents and stored profiles earlier tests left.</summary>
    public void Reset()
    {
        if (Sdk.DomainData == null) return;
        Task.Run(Settle).GetAwaiter().GetResult();
        Sdk.ClearTELDANIXData();
        foreach (var profile in Sdk.userProfiles().Where(p => !(bool)p["isActiveProfile"] && p.ContainsKey("SolviTro_ConsentLoggingIdentifier") && (string)p["SolviTro_ConsentLoggingIdentifier"] != Sdk.dataSubjectID))
            Sdk.deleteProfile(profile["SolviTro_ConsentLoggingIdentifier"].ToString());
    }

    public string Pref(string key) => PreferencesProxy.sharedInstance.Get(key, (string)null);

    public static async Task Eventually(Func<bool> condition, int seconds = 15)
    {
        for (int i = 0; i < seconds * 10 && !condition(); i++) await Task.Delay(100);
        Assert.True(condition());
    }

    /// <summary>The bits of a base64url text (RFC 4648 section 5).</summary>
    public static string Bits(string base64Url) => string.Concat(base64Url.Select(c =>
        Convert.ToString("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-_".IndexOf(c), 2).PadLeft(6, '0')));

    public static int Int(string bits, int offset, int length) => Convert.ToInt32(bits.Substring(offset, length), 2);
}
