// Stand-in for Firebase.DynamicLinks.DynamicLinkUniversalLinkHandler (Firebase iOS binding).
using Foundation;

namespace Firebase.DynamicLinks;

public delegate void DynamicLinkUniversalLinkHandler(DynamicLink? dynamicLink, NSError? error);
