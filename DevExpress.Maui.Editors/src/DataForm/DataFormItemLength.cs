#nullable enable

using System;

namespace DevExpress.Maui.DataForm;

/// <summary>
/// Lets you provide the width of an object.
/// </summary>
[System.ComponentModel.TypeConverter(typeof(DevExpress.Maui.DataForm.Internal.DataFormItemLengthConverter))]
public record DataFormItemLength {
    /// <summary>
    /// Gets an instance with a width that changes proportionally.
    /// </summary>

    public static DataFormItemLength Star => new DataFormItemLength(1, DataFormItemLengthUnitType.Star);

    /// <summary>
    /// The private constructor is the only way to get Value -1, because the public one rejects
    /// negatives, so IsDefault can only be true for Default or a copy made from it.
    /// </summary>
    DataFormItemLength() {
        UnitType = DataFormItemLengthUnitType.Absolute;
        Value = -1.0;
    }

    /// <summary>
    /// Initializes a new DataFormItemLength instance.
    /// </summary>
    /// <param name="value">A value to initialize a new DataFormItemLength instance.</param>
    /// <param name="type">Specifies how the value below should be interpreted. For instance, if the
    /// type is <b>Absolute</b> then the value specifies the length in logical units. If the type is <b>Star</b> then the value specifies the proportion within
    /// the available remaining space.</param>
    public DataFormItemLength(double value, DataFormItemLengthUnitType type = DataFormItemLengthUnitType.Absolute) {
        // NaN fails every comparison, so it needs its own check; positive infinity passes both
        // tests.
        if(value < 0 || double.IsNaN(value))
            throw new ArgumentException("value is less than 0 or is not a number", nameof(value));
        // Only values below Absolute are rejected here; an undefined enum value above the last
        // member is accepted.
        if(type < DataFormItemLengthUnitType.Absolute)
            throw new ArgumentException("type is not a valid DataFormItemLengthUnitType", nameof(type));
        Value = value;
        UnitType = type;
    }

    /// <summary>
    /// An object whose length is automatically determined by DataFormLayoutControl.
    /// </summary>

    public static DataFormItemLength Default { get; } = new DataFormItemLength();

    /// <summary>
    /// Implicitly converts a double value to a DataFormItemLength instance.
    /// </summary>
    /// <param name="absoluteValue">A double value.</param>
    /// <returns>An absolute DataFormItemLength instance.</returns>
    public static implicit operator DataFormItemLength(double absoluteValue) {
        // A negative or NaN double converted implicitly throws ArgumentException from the
        // constructor.
        return new DataFormItemLength(absoluteValue, DataFormItemLengthUnitType.Absolute);
    }

    readonly double value;
    readonly DataFormItemLengthUnitType type;

    /// <summary>
    /// Gets the value of the current DataFormItemLength instance.
    /// </summary>

    public double Value {
        get => value;
        // An init on a with-expression skips the constructor checks, so a copy can end up with a
        // negative or NaN Value.
        init => this.value = value;
    }

    /// <summary>
    /// Gets a value that indicates the extent to which the current DataFormItemLength instance can be enlarged.
    /// </summary>

    public DataFormItemLengthUnitType UnitType {
        get => type;
        init => type = value;
    }

    /// <summary>
    /// Gets a value that indicates whether the current DataFormItemLength instance has the default value.
    /// </summary>

    public bool IsDefault => Value == -1.0;

    /// <summary>
    /// Gets a value that indicates whether the current DataFormItemLength instance is absolute.
    /// </summary>

    public bool IsAbsolute => UnitType == DataFormItemLengthUnitType.Absolute;

    /// <summary>
    /// Gets a value that indicates whether the current DataFormItemLength instance is star.
    /// </summary>

    public bool IsStar => UnitType == DataFormItemLengthUnitType.Star;

    /// <summary>
    /// Changes the current DataFormItemLength instance to a string value.
    /// </summary>

    public override string ToString() {
        // The culture-sensitive number format is used, so 1.5 Star gives "1.5.Star" or "1,5.Star",
        // and Default gives "-1.Absolute".
        return string.Format("{0}.{1}", Value, UnitType);
    }
}
