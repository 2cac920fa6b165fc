// Stand-in for Foundation.NSDecimalNumber (iOS SDK): a decimal number object.
using ObjCRuntime;
using System;

namespace Foundation {
	[Register ("NSDecimalNumber", true)]
	public class NSDecimalNumber : NSNumber {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSDecimalNumber");

		protected internal NSDecimalNumber (NativeHandle handle) : base (handle) { }
		/// <summary>The number written in <paramref name="numberValue"/>, read with the locale's number format.</summary>
		public NSDecimalNumber (string numberValue, NSLocale locale)
			: base (decimal.Parse (numberValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo (locale.Identifier.Replace ('_', '-')))) { }

		/// <summary>The number written in <paramref name="numberValue"/> (invariant format).</summary>
		public NSDecimalNumber (string numberValue)
			: base (decimal.Parse (numberValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture)) { }

		public override NativeHandle ClassHandle => class_ptr;
	}
}
