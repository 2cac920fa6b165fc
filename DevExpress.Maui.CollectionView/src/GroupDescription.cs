/*
 * Describes a grouping level: a sort description that also carries a display format and a group
 * interval. It resolves the interval actually used from the field's type.
 */
namespace DevExpress.Maui.CollectionView;


using System;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

public class GroupDescription : SortDescriptionBase {
    static GroupDescription() {
        DisplayFormatProperty = BindingUtils.Instance.CreateBindableProperty<GroupDescription, string>(nameof(DisplayFormat), null);
        GroupIntervalProperty = BindingUtils.Instance.CreateBindableProperty<GroupDescription, Core.DataGroupInterval>(nameof(GroupInterval), Core.DataGroupInterval.None);
    }
    internal static void Init() { }
    public GroupDescription() { }

    public static readonly BindableProperty DisplayFormatProperty;
    public string DisplayFormat {
        get => (string)GetValue(DisplayFormatProperty);
        set => SetValue(DisplayFormatProperty, value);
    }

    public static readonly BindableProperty GroupIntervalProperty;
    public Core.DataGroupInterval GroupInterval {
        get => (Core.DataGroupInterval)GetValue(GroupIntervalProperty);
        set => SetValue(GroupIntervalProperty, value);
    }

    protected internal override Core.DataSortOrder ActualSortOrder {
        get {
            // None and Ascending both map to Ascending, so a grouped field always gets a sort
            // direction.
            if(SortOrder == Core.DataSortOrder.Descending)
                return Core.DataSortOrder.Descending;
            return Core.DataSortOrder.Ascending;
        }
    }

    /// <summary>
    /// Returns false only when the field matches this group's own field and its interval resolves
    /// to Alphabetical; any other field name or interval returns true.
    /// </summary>
    internal bool AllowCreateSortDescriptorFor(string fieldName) {
        return FieldName != fieldName || CalculateActualColumnGroupInterval() != Core.DataGroupInterval.Alphabetical;
    }
    /// <summary>
    /// For a DateTime field, None becomes Year and any other interval is kept. For other fields,
    /// System and Default are kept and every other value, None included, becomes Alphabetical. An
    /// unassigned FieldType takes the non-date path.
    /// </summary>
    internal Core.DataGroupInterval CalculateActualColumnGroupInterval() {
        if(FieldType == typeof(DateTime)) {
            if(GroupInterval == Core.DataGroupInterval.None)
                return Core.DataGroupInterval.Year;
            return GroupInterval;
        }
        if(GroupInterval == Core.DataGroupInterval.None)
            return Core.DataGroupInterval.Alphabetical;
        if(GroupInterval == Core.DataGroupInterval.System || GroupInterval == Core.DataGroupInterval.Default)
            return GroupInterval;
        return Core.DataGroupInterval.Alphabetical;
    }
}
