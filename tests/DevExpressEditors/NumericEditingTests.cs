/*
 * Checks how the numeric edit manager parses typed text, keeps the value inside its limits
 * (clamping, or wrapping with looping), rounds stepped values and resets on clear.
 */
using System.Globalization;
using DevExpress.Maui.Editors.Internal;
using Xunit;

namespace LanvaNix.Tests.DevExpressEditors;

public class NumericEditingTests
{
    static NumericEditManager Create(decimal min, decimal max, bool looping = false)
    {
        // Invariant culture for the running thread, so "." parses as the decimal point and the
        // text "10" does not depend on the machine's culture.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        return new NumericEditManager { AllowValidate = true, MinValue = min, MaxValue = max, AllowLooping = looping };
    }

    [Fact]
    public void TypedText_IsParsedAndKeptInsideTheLimits()
    {
        var edit = Create(0, 10);
        edit.Text = "7";
        Assert.Equal(7m, edit.Value);
        edit.Text = "15";
        Assert.Equal(10m, edit.Value);
        Assert.Equal("10", edit.Text);
        // "1a" is not a number, so the last valid value and its text stay.
        edit.Text = "1a";
        Assert.Equal(10m, edit.Value);
        Assert.Equal("10", edit.Text);

        var looping = Create(0, 10, looping: true);
        // With looping on, 11 is past the maximum of 10 and wraps to the minimum, 0.
        looping.Text = "11";
        Assert.Equal(0m, looping.Value);
    }

    [Fact]
    public void Steps_AreRoundedToTheDigitCount_AndClearingFollowsNullRule()
    {
        var edit = Create(5, 9);
        edit.Value = 6;
        // 6 + 0.125 = 6.125, which comes out as 6.13 at two digits, so the midpoint goes up rather
        // than to the even digit.
        edit.IncreaseValue(0.125m, 2);
        Assert.Equal(6.13m, edit.Value);
        // 6.13 + 10 = 16.13 is over the maximum of 9, so the value is clamped to 9.
        edit.IncreaseValue(10m, -1);
        Assert.Equal(9m, edit.Value);
        // Without AllowNullValue, clearing gives the minimum, 5, not null.
        edit.ClearText();
        Assert.Equal(5m, edit.Value);
        edit.AllowNullValue = true;
        edit.ClearText();
        Assert.Null(edit.Value);
        Assert.Equal("", edit.Text);
    }
}
