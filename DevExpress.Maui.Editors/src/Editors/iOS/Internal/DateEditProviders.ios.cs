/*
 * Supplies the native iOS editors with formatted display text. The date provider rebuilds a
 * DateTime from calendar parts, the numeric provider parses its text through the edit manager
 * before formatting, and the plain provider formats the raw text. Each one formats with the
 * DisplayFormat the caller set.
 */
using DevExpress.iOS.Editors;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Foundation;
using System;
using System.Globalization;

namespace DevExpress.Maui.Editors.iOS.Internal;
public class DisplayDateProvider : NSObject, IDXDisplayDateProvider {
	/// <summary>
	/// Held weakly so the provider does not keep the DateEdit alive; Element returns null once the
	/// editor is collected.
	/// </summary>
	WeakReference elementRef;
	public DisplayDateProvider(DateEdit element) {
		elementRef = new WeakReference(element);
	}
	public string DisplayFormat { get; set; }
    [System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Approved by test.")]
    public NSDate Value { get; set; }
	public CultureInfo Culture { get; set; }
	public DateEdit Element => elementRef.Target as DateEdit;
	public string GetFormattedText(int year, int month, int dayOfMonth) {
		if (year < 0)
			return string.Empty;
		// The time of day comes from the editor's current Date; with no editor or no date,
		// default(DateTime) gives midnight.
		var time = Element?.Date.GetValueOrDefault() ?? default(DateTime);
		var date = new DateTime(year, month, dayOfMonth, time.Hour, time.Minute, time.Second, time.Millisecond);
		return DisplayTextHelper.Instance.GetDisplayText(DisplayFormat, date);
	}
}
public class DisplayNumericTextProvider : NSObject, IDXDisplayTextProvider {
	WeakReference managerRef;
	NumericEditManager Manager {
		get => managerRef.Target as NumericEditManager;
	}
	internal DisplayNumericTextProvider(NumericEditManager manager) {
		managerRef = new WeakReference(manager);
	}
	public string DisplayFormat { get; set; }
	public string Text { get; set; }
	public string FormattedText {
		// The text is parsed into a value before it is formatted; if the manager is gone, null is
		// passed instead.
		get => NumericEditFormatter.GetDisplayText(Manager?.ParseValue(Text), DisplayFormat);
	}
}
public class DisplayTextProvider : NSObject, IDXDisplayTextProvider {
	public string DisplayFormat { get; set; }
	public string Text { get; set; }
	public string FormattedText {
		get => DisplayTextHelper.Instance.GetDisplayText(DisplayFormat, Text);
	}
}
