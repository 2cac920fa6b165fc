// Stand-in for the ContactsUI namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace ContactsUI {
	internal static class ContactsUINamespace {
	}
}
