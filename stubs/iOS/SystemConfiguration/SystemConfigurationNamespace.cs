// Stand-in for the SystemConfiguration namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace SystemConfiguration {
	internal static class SystemConfigurationNamespace {
	}
}
