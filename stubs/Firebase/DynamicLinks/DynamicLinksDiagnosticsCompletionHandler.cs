// Stand-in for Firebase.DynamicLinks.DynamicLinksDiagnosticsCompletionHandler (Firebase iOS binding).
namespace Firebase.DynamicLinks;

public delegate void DynamicLinksDiagnosticsCompletionHandler(string diagnosticOutput, bool hasErrors);
