/*
 * Translates the shared data form's settings into the iOS native data form types through extension
 * methods: editor types, label position and alignment, commit mode, validation errors and size
 * descriptions. The editor type conversion falls back to a string editor for any value not listed.
 * The label position, alignment and commit mode conversions throw NotImplementedException for an
 * unlisted value.
 */
namespace DevExpress.Maui.DataForm.iOS.Internal;

using System;
using DevExpress.iOS.DataForm;
using DevExpress.Maui.DataForm.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using EditorType = DevExpress.iOS.DataForm.EditorType;
using CommitMode = DevExpress.iOS.DataForm.CommitMode;

static class MetadataConverter {
    /// <summary>
    /// Several names differ between the two enums: Switch becomes Switcher, Picker becomes
    /// Combobox, Text becomes StringEditor and MultilineText becomes MultilineString.
    /// </summary>
    public static EditorType ToNative(this DevExpress.Maui.DataForm.Internal.EditorType editorType) {
        switch(editorType) {
            case DevExpress.Maui.DataForm.Internal.EditorType.Switch: return EditorType.Switcher;
            case DevExpress.Maui.DataForm.Internal.EditorType.Checkbox: return EditorType.CheckBox;
            case DevExpress.Maui.DataForm.Internal.EditorType.Text: return EditorType.StringEditor;
            case DevExpress.Maui.DataForm.Internal.EditorType.Time: return EditorType.Time;
            case DevExpress.Maui.DataForm.Internal.EditorType.Date: return EditorType.Date;
            case DevExpress.Maui.DataForm.Internal.EditorType.Picker: return EditorType.Combobox;
            case DevExpress.Maui.DataForm.Internal.EditorType.AutoComplete: return EditorType.AutoComplete;
            case DevExpress.Maui.DataForm.Internal.EditorType.MultilineText: return EditorType.MultilineString;
            case DevExpress.Maui.DataForm.Internal.EditorType.Password: return EditorType.Password;
            case DevExpress.Maui.DataForm.Internal.EditorType.Currency: return EditorType.Currency;
            case DevExpress.Maui.DataForm.Internal.EditorType.Custom: return EditorType.Custom;
            case DevExpress.Maui.DataForm.Internal.EditorType.Numeric: return EditorType.Numeric;
            case DevExpress.Maui.DataForm.Internal.EditorType.DateTime: return EditorType.DateTime;
            case DevExpress.Maui.DataForm.Internal.EditorType.Percent: return EditorType.Percent;
            case DevExpress.Maui.DataForm.Internal.EditorType.Mask: return EditorType.Mask;
        }
        return EditorType.StringEditor;
    }

    public static EditorLabelPostion ToNative(this DataFormLabelPosition labelPosition) {
        switch(labelPosition) {
            case DataFormLabelPosition.Left: return EditorLabelPostion.Left;
            case DataFormLabelPosition.Right: return EditorLabelPostion.Right;
            case DataFormLabelPosition.Top: return EditorLabelPostion.Top;
        }
        throw new NotImplementedException(labelPosition.ToString());
    }

    /// <summary>
    /// Start and End map to Left and Right, and Fill maps to Stretch.
    /// </summary>
    public static DevExpress.iOS.DataForm.HorizontalAlignment ToNative(this Microsoft.Maui.Controls.LayoutAlignment labelHorizontalAlignment) {
        switch(labelHorizontalAlignment) {
            case Microsoft.Maui.Controls.LayoutAlignment.Start: return DevExpress.iOS.DataForm.HorizontalAlignment.Left;
            case Microsoft.Maui.Controls.LayoutAlignment.End: return DevExpress.iOS.DataForm.HorizontalAlignment.Right;
            case Microsoft.Maui.Controls.LayoutAlignment.Center: return DevExpress.iOS.DataForm.HorizontalAlignment.Center;
            case Microsoft.Maui.Controls.LayoutAlignment.Fill: return DevExpress.iOS.DataForm.HorizontalAlignment.Stretch;
        }
        throw new NotImplementedException(labelHorizontalAlignment.ToString());
    }

    public static CommitMode ToNative(this DevExpress.Maui.DataForm.CommitMode commitMode) {
        switch(commitMode) {
            case DevExpress.Maui.DataForm.CommitMode.Manually: return DevExpress.iOS.DataForm.CommitMode.Manually;
            case DevExpress.Maui.DataForm.CommitMode.LostFocus: return DevExpress.iOS.DataForm.CommitMode.LostFocus;
            case DevExpress.Maui.DataForm.CommitMode.Input: return DevExpress.iOS.DataForm.CommitMode.Input;
        }
        throw new NotImplementedException();
    }

    /// <summary>
    /// A null error yields a new native error object with none of its fields assigned here; an
    /// empty or null message leaves the native error text unassigned.
    /// </summary>
    public static DataFormValidationError ToNative(this ErrorInfo error) {
        var res = new DataFormValidationError();
        if(error == null)
            return res;
        res.HasError = error.HasError;
        if(!string.IsNullOrEmpty(error.ErrorMessage)) {
            res.ErrorText = error.ErrorMessage;
        }
        return res;
    }

    /// <summary>
    /// The auto and star flags are set from the GridLength, and an absolute length sets neither;
    /// Value is copied in every case. Example: 2* gives IsStar true and Value 2, and the given
    /// bounds are copied as MinValue and MaxValue.
    /// </summary>
    public static StarSizeInfo ToNative(this Microsoft.Maui.GridLength size, double minValue, double maxValue) {
        var res = new StarSizeInfo();
        if(size.IsAuto) {
            res.IsAuto = true;
        }
        if(size.IsStar) {
            res.IsStar = true;
        }
        res.Value = size.Value;
        res.MinValue = minValue;
        res.MaxValue = maxValue;
        return res;
    }

    /// <summary>
    /// IsAuto is never set here; only the star flag is carried, so a non-star length leaves both
    /// flags unassigned while Value and the bounds are still copied.
    /// </summary>
    public static StarSizeInfo ToNative(this DataFormItemLength size, double minValue, double maxValue) {
        var res = new StarSizeInfo();
        if(size.IsStar) {
            res.IsStar = true;
        }
        res.Value = size.Value;
        res.MinValue = minValue;
        res.MaxValue = maxValue;
        return res;
    }
}
#nullable restore
