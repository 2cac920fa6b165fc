/*
 * Converts cell values between .NET and Foundation objects. Outgoing images, dates and decimals
 * get dedicated native forms. Incoming enum numbers and dates are mapped back, and other values
 * pass through their string form to the column type.
 */
namespace DevExpress.Maui.DataGrid.iOS.Internal;
using System;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using Foundation;
using UIKit;
public static class ValueConverter {
	/// <summary>
	/// The Cocoa reference instant, midnight 1 January 2001 UTC, shown in local time. A date 60
	/// seconds after it converts to an NSDate 60 seconds past the reference date.
	/// </summary>
	static readonly DateTime referenceDate = new DateTime(2001, 1, 1, 0, 0, 0).ToLocalTime();
		
	static NSDate DateTimeToNSDate(DateTime date) {
		return NSDate.FromTimeIntervalSinceReferenceDate((date - referenceDate).TotalSeconds);
	}

	static DateTime NSDateToDateTime(NSDate date) {
		return referenceDate.AddSeconds(date.SecondsSinceReferenceDate);
	}

	public static NSObject ConvertToNative(object value) {
		if (value is null) return null;
		if (value is byte[] imageData) {
			return UIImage.LoadFromData(NSData.FromArray(imageData));
		}
		// A finished image task is returned directly, with null on failure or cancellation.
		// Otherwise a Promise is returned and resolved on the source's dispatcher when loading
		// ends, and it carries a callback that cancels the image source.
		if (value is Microsoft.Maui.Controls.ImageSource imageSource) {
			DevExpress.iOS.Grid.Promise promise = new();
			var imageTask = imageSource.ToPlatformImageAsync();
			if (imageTask.IsCompleted) {
				if (imageTask.IsFaulted || imageTask.IsCanceled) return null;
				return imageTask.Result;
			}
			promise.Then((Action<NSObject>)null, () => imageSource.Cancel());
			imageTask.ContinueWith(t => imageSource.Dispatcher.Dispatch(() => promise.Resolve(t.IsFaulted || t.IsCanceled ? null : t.Result)));
			return promise;
		}
		if (value is DateTime date) {
			return DateTimeToNSDate(date);
		}
		// The decimal is passed as an invariant-culture string, so 1.10m becomes "1.10" whatever
		// the current culture's separator.
		if (Type.GetTypeCode(value.GetType()) == TypeCode.Decimal) {
			return new NSDecimalNumber(((decimal)value).ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		return value.ToNSObject();
	}

	public static object ConvertFromNative(NSString fieldName, NSObject value, IGridDataProvider dataProvider) {
		return ConvertFromNative((string)fieldName, value, dataProvider.GetColumnType(fieldName.ToString()));
	}

	/// <summary>
	/// Enums are rebuilt from an NSNumber's Int32Value and dates from NSDate. Anything else goes
	/// through its string and Convert.ChangeType; if that throws, or the column type is null, the
	/// string is returned.
	/// </summary>
	public static object ConvertFromNative(string fieldName, NSObject value, Type columnType) {
		if (value is null) return null;
		if (columnType is null) return value.ToString();
		if(columnType.IsEnum) {
			if(value is NSNumber number)
				return Enum.ToObject(columnType, number.Int32Value);
		}
		else if(value is NSDate date) {
			return NSDateToDateTime(date);
		}
		string strValue = value.ToString();
		try {
			return Convert.ChangeType(strValue, columnType);
		}
		catch {
			return strValue;
		}
	}

	/// <summary>
	/// Null and empty input both give NSString.Empty.
	/// </summary>
	public static NSString ToNSString(this string str) {
		if(!string.IsNullOrEmpty(str))
			return new NSString(str);
		return NSString.Empty;
	}

	public static NSObject ToNSObject(this object value) {
		if (value is null) return null;
		return NSObject.FromObject(value);
	}
}
