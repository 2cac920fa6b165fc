// Stand-in for the CoreData namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace CoreData {
	internal static class CoreDataNamespace {
	}
}
