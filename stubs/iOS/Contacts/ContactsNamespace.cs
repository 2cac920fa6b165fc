// Stand-in for the Contacts namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace Contacts {
	internal static class ContactsNamespace {
	}
}
