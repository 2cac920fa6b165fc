/*
 * Converts values between .NET objects and Foundation objects, in both directions. Outgoing values
 * are mapped by type, and DateTime and TimeSpan are wrapped so they come back as the same .NET
 * object. Incoming values are unwrapped first, then matched against the expected field type as an
 * enum, number, bool or Guid. Anything else is converted from its string form.
 */
using System;
using DevExpress.Maui.Core.Internal;
using Foundation;
using UIKit;

namespace DevExpress.Maui.Core.iOS.Internal {
	public static class ValueConverter {
		#region dates
		/// <summary>
		/// 2001-01-01 is the NSDate reference date; here it is taken in local time, so dates are
		/// measured from local midnight of that day.
		/// </summary>
		static readonly DateTime utcAsLocalReferenceDate = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Local);
		/// <summary>
		/// A TimeSpan is read as its distance from local midnight of 0001-01-01.
		/// </summary>
		static readonly DateTime timeSpanRef = new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Local);
		static NSDate DateTimeToNSDateAsUTC(DateTime date) => NSDate.FromTimeIntervalSinceReferenceDate((date.ToLocalTime() - utcAsLocalReferenceDate).TotalSeconds);
		static DateTime NSDateToDateTimeAsUTC(NSDate date) => utcAsLocalReferenceDate.AddSeconds(date.SecondsSinceReferenceDate);
		#endregion
		public static NSObject ConvertToNative(object value) {
			if(value == null)
				return null;
			if(value is Microsoft.Maui.Controls.ImageSource)
				return System.Threading.Tasks.Task.Run(() => ImageConverter.ToPlatformImageAsync(((Microsoft.Maui.Controls.ImageSource)value))).Result;
			if(value is DateTime || value is TimeSpan) return CSObjectWrapper.Wrap(value);
			if(value is Guid) return ConvertToNativeString(((Guid)value).ToString());
			// The decimal is passed as its current-culture string and parsed with the device's
			// current locale.
			if(Type.GetTypeCode(value.GetType()) == TypeCode.Decimal) return new NSDecimalNumber(value.ToString(), NSLocale.CurrentLocale);
			return ToNSObject(value);
		}
		public static object ConvertFromNative(Type fieldType, NSObject value) {
			if(value == null)
				return null;
			// Without a target type, the native value's string form is returned.
			if(fieldType == null)
				return value.ToString();
			var wrapper = value as CSObjectWrapper;
			if(wrapper != null) return wrapper.Object;
			object enumValue;
			// An NSNumber maps to an enum through its Int32 value and an NSString by name; an
			// unknown name makes Enum.Parse throw.
			if(fieldType.IsEnum && TryConvertToEnum(fieldType, value, out enumValue))
				return enumValue;
			var decimalValue = value as NSNumber;
			object resultDecimalValue;
			// A number whose target is a known numeric type is read through the matching NSNumber
			// accessor.
			if(decimalValue != null && TryConvertDecimalValue(fieldType, decimalValue, out resultDecimalValue)) return resultDecimalValue;
			if(fieldType == typeof(bool)) {
				var nativeBoolValue = value as NSNumber;
				if(nativeBoolValue != null)
					return nativeBoolValue.BoolValue;
			}
			Guid guid;
			if(fieldType == typeof(Guid) && Guid.TryParse(value.ToString(), out guid)) return guid;
			var stringValue = value.ToString();
			try {
				// For example, the string "42" with an int target yields 42; if ChangeType throws,
				// the raw string is returned instead.
				return Convert.ChangeType(stringValue, fieldType);
			} catch {
				return stringValue;
			}
		}
		static bool TryConvertDecimalValue(Type fieldType, NSNumber decimalValue, out object resultValue) {
			if(fieldType == typeof(decimal)) {
				// The number's string is parsed with the invariant culture, independent of the
				// device locale.
				resultValue = decimal.Parse(decimalValue.ToString(), System.Globalization.CultureInfo.InvariantCulture);
				return true;
			} 
			if(fieldType == typeof(float)) {
				resultValue = decimalValue.FloatValue;
				return true;
			} 
			if(fieldType == typeof(double)) {
				resultValue = decimalValue.DoubleValue;
				return true;
			} 
			if(fieldType == typeof(short)) {
				resultValue = decimalValue.Int16Value;
				return true;
			} 
			if(fieldType == typeof(int)) {
				resultValue = decimalValue.Int32Value;
				return true;
			} 
			if(fieldType == typeof(long)) {
				resultValue = decimalValue.Int64Value;
				return true;
			} 
			if(fieldType == typeof(ushort)) {
				resultValue = decimalValue.UInt16Value;
				return true;
			} 
			if(fieldType == typeof(uint)) {
				resultValue = decimalValue.UInt32Value;
				return true;
			} 
			if(fieldType == typeof(ulong)) {
				resultValue = decimalValue.UInt64Value;
				return true;
			} 
			if(fieldType == typeof(long)) {
				resultValue = decimalValue.LongValue;
				return true;
			} 
			if(fieldType == typeof(ulong)) {
				resultValue = decimalValue.UnsignedLongValue;
				return true;
			}
			resultValue = null;
			return false;
		}
		static bool TryConvertToEnum(Type fieldType, NSObject value, out object result) {
			var intValue = value as NSNumber;
			if(intValue != null) {
				result = Enum.ToObject(fieldType, intValue.Int32Value);
				return true;
			}
			var stringValue = value as NSString;
			if(stringValue != null) {
				result = Enum.Parse(fieldType, stringValue);
				return true;
			}
			result = null;
			return false;
		}
		static object ConvertToDate(Type fieldType, NSDate date) {
			if(fieldType == typeof(TimeSpan))
				return NSDateToDateTimeAsUTC(date) - timeSpanRef;
			return NSDateToDateTimeAsUTC(date);
		}
		public static NSString ConvertToNativeString(this string str) {
			// Both null and empty strings map to NSString.Empty.
			return !string.IsNullOrEmpty(str) ? new NSString(str) : NSString.Empty;
		}
		static NSObject ToNSObject(this object value) {
			if(value == null) return null;
			return NSObject.FromObject(value);
		}
	}
}
