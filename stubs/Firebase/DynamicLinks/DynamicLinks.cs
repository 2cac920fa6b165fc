// Stand-in for Firebase.DynamicLinks.DynamicLinks (Firebase iOS binding): resolves the dynamic links made by
// DynamicLinkComponents: a long link gives its "link" parameter, a short one the long link it was made for.
using System.Security.Cryptography;
using System.Web;
using Foundation;

namespace Firebase.DynamicLinks;

public class DynamicLinks : NSObject
{
    const string CodeAlphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

    static readonly Lazy<DynamicLinks> shared = new(() => new DynamicLinks());

    readonly object gate = new();
    readonly Dictionary<string, NSUrl> shortLinks = new(StringComparer.Ordinal);

    DynamicLinks() : base(NSObjectFlag.Empty)
    {
    }

    public static DynamicLinks SharedInstance => shared.Value;

    /// <summary>Reports the set-up; here there is nothing to check.</summary>
    public static void PerformDiagnostics(DynamicLinksDiagnosticsCompletionHandler? completionHandler) =>
        completionHandler?.Invoke("Dynamic Links stand-in: no checks to run.", false);

    /// <summary>True when the URL is a dynamic link; the deep link then goes to the handler.</summary>
    public bool HandleUniversalLink(NSUrl url, DynamicLinkUniversalLinkHandler completion)
    {
        ArgumentNullException.ThrowIfNull(completion);
        var deepLink = Resolve(url);
        if (deepLink is null)
            return false;
        completion(new DynamicLink(deepLink), null);
        return true;
    }

    internal string Shorten(NSUrl longUrl)
    {
        lock (gate)
        {
            var existing = shortLinks.FirstOrDefault(p => p.Value.AbsoluteString == longUrl.AbsoluteString).Key;
            if (existing is not null)
                return existing;
            string code;
            do
                code = string.Create(8, 0, (chars, _) =>
                {
                    for (var i = 0; i < chars.Length; i++)
                        chars[i] = CodeAlphabet[RandomNumberGenerator.GetInt32(CodeAlphabet.Length)];
                });
            while (shortLinks.ContainsKey(code));
            shortLinks[code] = longUrl;
            return code;
        }
    }

    NSUrl? Resolve(NSUrl? url)
    {
        if (url?.AbsoluteString is not { } text || !Uri.TryCreate(text, UriKind.Absolute, out var uri))
            return null;
        var link = HttpUtility.ParseQueryString(uri.Query)["link"];
        if (!string.IsNullOrEmpty(link))
            return NSUrl.FromString(link);
        NSUrl? longUrl;
        lock (gate)
            shortLinks.TryGetValue(uri.AbsolutePath.Trim('/'), out longUrl);
        return longUrl is null ? null : Resolve(longUrl);
    }
}
