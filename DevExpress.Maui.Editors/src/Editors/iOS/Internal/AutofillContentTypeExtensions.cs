/*
 * Maps the editors' autofill enums to UIKit UITextContentType constants so iOS can offer matching
 * autofill suggestions. None, unmatched values, and the one-time-code case on systems older than
 * iOS 12 all return a single shared empty NSString instead of null.
 */
using Foundation;
using UIKit;
namespace DevExpress.Maui.Editors.iOS.Internal {
  internal static class AutofillContentTypeExtensions {
    /// <summary>
    /// One instance, created once, is returned by every empty case, so all callers share it.
    /// </summary>
    static NSString emptyContentType = new NSString(string.Empty);
    public static NSString ToTextContentType(this AutofillContentType contentType) {
      switch(contentType) {
        // None yields empty content instead of null, so callers always receive an NSString.
        case AutofillContentType.None: return emptyContentType;
        case AutofillContentType.Username: return UITextContentType.Username;
        case AutofillContentType.EmailAddress: return UITextContentType.EmailAddress;
        case AutofillContentType.CreditCardNumber: return UITextContentType.CreditCardNumber;
        case AutofillContentType.Name: return UITextContentType.Name;
        case AutofillContentType.MiddleName: return UITextContentType.MiddleName;
        case AutofillContentType.FamilyName: return UITextContentType.FamilyName;
        case AutofillContentType.GivenName: return UITextContentType.GivenName;
        case AutofillContentType.NamePrefix: return UITextContentType.NamePrefix;
        case AutofillContentType.NameSuffix: return UITextContentType.NameSuffix;
        // The enum name and the UIKit name differ here: PhoneNumber maps to TelephoneNumber.
        case AutofillContentType.PhoneNumber: return UITextContentType.TelephoneNumber;
        // CheckSystemVersion(12, 0) is true on iOS 12.0 or later; older systems get the empty
        // content type.
        case AutofillContentType.OneTimeCode: return UIDevice.CurrentDevice.CheckSystemVersion(12, 0)
            ? UITextContentType.OneTimeCode : emptyContentType;
        case AutofillContentType.PostalCode: return UITextContentType.PostalCode;
        // AddressStreet maps to the full street address, and AddressCountry maps to CountryName.
        case AutofillContentType.AddressStreet: return UITextContentType.FullStreetAddress;
        case AutofillContentType.AddressCity: return UITextContentType.AddressCity;
        case AutofillContentType.AddressState: return UITextContentType.AddressState;
        case AutofillContentType.AddressCountry: return UITextContentType.CountryName;
        // The IOS-prefixed values have no general counterpart and map straight to iOS-specific
        // content types.
        case AutofillContentType.IOSAddressCityAndState: return UITextContentType.AddressCityAndState;
        case AutofillContentType.IOSAddressStreetLine1: return UITextContentType.StreetAddressLine1;
        case AutofillContentType.IOSAddressStreetLine2: return UITextContentType.StreetAddressLine2;
        case AutofillContentType.IOSAddressSublocality: return UITextContentType.Sublocality;
        case AutofillContentType.IOSJobTitle: return UITextContentType.JobTitle;
        case AutofillContentType.IOSLocation: return UITextContentType.Location;
        case AutofillContentType.IOSNickname: return UITextContentType.Nickname;
        case AutofillContentType.IOSOrganizationName: return UITextContentType.OrganizationName;
        case AutofillContentType.IOSUrl: return UITextContentType.Url;
        // Any value not listed, including any added to the enum later, quietly becomes the empty
        // content type.
        default: return emptyContentType;
      }
    }
    /// <summary>
    /// Only Password maps to a UIKit constant; None and every other value give the shared empty
    /// string.
    /// </summary>
    public static NSString ToTextContentType(this PasswordAutofillContentType contentType) {
      switch(contentType) {
        case PasswordAutofillContentType.None: return emptyContentType;
        case PasswordAutofillContentType.Password: return UITextContentType.Password;
        default: return emptyContentType;
      }
    }
  }
}
