// Stand-in for Foundation.NSLocale (iOS SDK): a locale over System.Globalization.CultureInfo.
using System.Globalization;
using ObjCRuntime;

namespace Foundation {
	[Register ("NSLocale", true)]
	public class NSLocale : NSObject {
		readonly CultureInfo culture;

		public NSLocale (string identifier) : base (NSObjectFlag.Empty)
		{
			culture = CultureInfo.GetCultureInfo ((identifier ?? throw new ArgumentNullException (nameof (identifier))).Replace ('_', '-'));
			InitializeHandle (NativeHandle.Zero, "initWithLocaleIdentifier:");
		}

		/// <summary>
		/// From a handle the locale is the invariant culture here, not the native locale the real
		/// class wraps.
		/// </summary>
		protected internal NSLocale (NativeHandle handle) : base (handle) { culture = CultureInfo.InvariantCulture; }

		public static NSLocale CurrentLocale => new NSLocale (CultureInfo.CurrentCulture.Name.Length == 0 ? "en-US" : CultureInfo.CurrentCulture.Name);
		public static NSLocale SystemLocale => new NSLocale ("en-US");
		public static string [] PreferredLanguages => new [] { CultureInfo.CurrentUICulture.Name.Length == 0 ? "en-US" : CultureInfo.CurrentUICulture.Name };

		public virtual string Identifier => culture.Name.Replace ('-', '_');
		public virtual string LocaleIdentifier => Identifier;
		public virtual string LanguageCode => culture.TwoLetterISOLanguageName;
		public virtual string CountryCode => culture.Name.Contains ('-') ? culture.Name.Substring (culture.Name.LastIndexOf ('-') + 1) : null;
		public virtual string DecimalSeparator => culture.NumberFormat.NumberDecimalSeparator;
		public virtual string GroupingSeparator => culture.NumberFormat.NumberGroupSeparator;
		public virtual string CurrencySymbol => culture.NumberFormat.CurrencySymbol;

		internal CultureInfo Culture => culture;
	}
}
