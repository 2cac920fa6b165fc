/*
 * Public list of autofill content kinds an editor can declare: None first, then shared identity,
 * contact, payment and address kinds, then values whose names carry an Android or IOS prefix. None
 * is 0 and therefore the default.
 */
namespace DevExpress.Maui.Editors {
	public enum AutofillContentType {
		None,
		Username,
		EmailAddress,
		CreditCardNumber,
		Name,
		MiddleName,
		FamilyName,
		GivenName,
		NamePrefix,
		NameSuffix,
		PhoneNumber,
		OneTimeCode,
		PostalCode,
		AddressStreet,
		AddressCity,
		AddressState,
		AddressCountry,
		/// <summary>
		/// Members from here through AndroidAddressExtendedPostalCode carry the Android prefix.
		/// </summary>
		AndroidBirthDate,
		AndroidBirthDay,
		AndroidBirthMonth,
		AndroidBirthYear,
		AndroidCreditCardExpirationDate,
		AndroidCreditCardExpirationDay,
		AndroidCreditCardExpirationMonth,
		AndroidCreditCardExpirationYear,
		AndroidCreditCardSecurityCode,
		AndroidGender,
		AndroidNewUsername,
		AndroidMiddleNameInitial,
		AndroidPhoneCountryCode,
		AndroidPhoneNational,
		AndroidPhoneNumberDevice,
		AndroidAddress,
		AndroidAddressExtendedAddress,
		AndroidAddressExtendedPostalCode,
		/// <summary>
		/// Members from here to the end carry the IOS prefix.
		/// </summary>
		IOSAddressCityAndState,
		IOSAddressStreetLine1,
		IOSAddressStreetLine2,
		IOSAddressSublocality,
		IOSJobTitle,
		IOSLocation,
		IOSNickname,
		IOSOrganizationName,
		IOSUrl
	}
}
