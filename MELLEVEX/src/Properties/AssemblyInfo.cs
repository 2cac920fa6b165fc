using System.Runtime.CompilerServices;

// The binding's message-send declarations (ApiDefinitions.Messaging), ObjCRuntime.Libraries and the
// protocol interfaces are internal; the bindings that build on this one call them.
[assembly: InternalsVisibleTo ("SydaNia")]
[assembly: InternalsVisibleTo ("MarketingCloudSDK")]
[assembly: InternalsVisibleTo ("DevExpress.iOS.Navigation")]
