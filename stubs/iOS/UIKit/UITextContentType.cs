// Stand-in for UIKit.UITextContentType (iOS SDK): the content types a text field can declare.
using Foundation;

namespace UIKit {
	public static class UITextContentType {
		public static NSString Name { get; } = new NSString ("name");
		public static NSString NamePrefix { get; } = new NSString ("honorific-prefix");
		public static NSString GivenName { get; } = new NSString ("given-name");
		public static NSString MiddleName { get; } = new NSString ("additional-name");
		public static NSString FamilyName { get; } = new NSString ("family-name");
		public static NSString NameSuffix { get; } = new NSString ("honorific-suffix");
		public static NSString Nickname { get; } = new NSString ("nickname");
		public static NSString JobTitle { get; } = new NSString ("job-title");
		public static NSString OrganizationName { get; } = new NSString ("organization");
		public static NSString Location { get; } = new NSString ("location");
		public static NSString FullStreetAddress { get; } = new NSString ("street-address");
		public static NSString StreetAddressLine1 { get; } = new NSString ("address-line1");
		public static NSString StreetAddressLine2 { get; } = new NSString ("address-line2");
		public static NSString AddressCity { get; } = new NSString ("address-level2");
		public static NSString AddressState { get; } = new NSString ("address-level1");
		public static NSString AddressCityAndState { get; } = new NSString ("address-level1+2");
		public static NSString Sublocality { get; } = new NSString ("address-level3");
		public static NSString CountryName { get; } = new NSString ("country-name");
		public static NSString PostalCode { get; } = new NSString ("postal-code");
		public static NSString TelephoneNumber { get; } = new NSString ("tel");
		public static NSString EmailAddress { get; } = new NSString ("email");
		public static NSString Url { get; } = new NSString ("url");
		public static NSString CreditCardNumber { get; } = new NSString ("cc-number");
		public static NSString Username { get; } = new NSString ("username");
		public static NSString Password { get; } = new NSString ("password");
		public static NSString NewPassword { get; } = new NSString ("new-password");
		public static NSString OneTimeCode { get; } = new NSString ("one-time-code");
	}
}
