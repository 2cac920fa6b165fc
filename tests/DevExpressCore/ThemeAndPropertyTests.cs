/*
 * Checks DevExpress MAUI building blocks on their own, with no running app. It covers light and
 * dark colour schemes built from a seed colour, and a theme connector that follows the global
 * ThemeManager until it gets a seed of its own. It also covers a bindable property registered with
 * coerce and change callbacks, the services that UseDevExpress adds to a builder, a filtering
 * context that splits one control filter by column, and the keyboard-area view's close event. The
 * test that replaces the global theme puts the previous one back in a finally block.
 */
using System.Collections.Generic;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Microsoft.Extensions.DependencyInjection;
using DevExpress.Maui;
using DevExpress.Data.Filtering;
using Xunit;

namespace LanvaNix.Tests.DevExpressCore;

public class ThemeAndPropertyTests
{
    /// <summary>
    /// HCT tone is a lightness value from 0 (black) to 100 (white), so the assertions compare
    /// schemes by how light their colours are.
    /// </summary>
    static double Tone(Microsoft.Maui.Graphics.Color c) => HCTColorModel.FromColor(c).Tone;

    [Fact]
    public void ThemeSchemes_TakeLightAndDarkTonesOfTheSeed()
    {
        var theme = new Theme(ThemeSeedColor.Purple);
        ColorScheme light = theme.GetScheme(true), dark = theme.GetScheme(false);
        // The light scheme's primary sits near tone 40 and the dark scheme's near tone 80; each
        // check allows three tones either way.
        Assert.InRange(Tone(light.Primary), 37, 43);
        Assert.InRange(Tone(dark.Primary), 77, 83);
        // Surface and on-surface stay more than 80 tones apart: the light surface is above its
        // text colour, and the dark surface is below it.
        Assert.True(Tone(light.Surface) > Tone(light.OnSurface) + 80);
        Assert.True(Tone(dark.Surface) + 80 < Tone(dark.OnSurface));
        double seedHue = HCTColorModel.FromColor(theme.SeedColor).Hue;
        Assert.InRange(HCTColorModel.FromColor(light.Primary).Hue, seedHue - 10, seedHue + 10);
        // A second request for the light scheme returns the very same instance, so GetScheme keeps
        // the schemes it has built.
        Assert.Same(light, theme.GetScheme(true));
    }

    [Fact]
    public void ThemeConnector_FollowsGlobalThemeUntilItsOwnSeedIsSet()
    {
        var old = ThemeManager.Theme;
        int calls = 0;
        // The callback counts how often the connector reports that its actual theme changed.
        var connector = new DXThemeConnector(() => calls++);
        try {
            var global = new Theme(ThemeSeedColor.Green);
            ThemeManager.Theme = global;
            Assert.Same(global, connector.ActualTheme);
            Assert.Equal(1, calls);
            // Giving the connector its own seed makes it build a separate theme and report once
            // more, for two reports in all.
            connector.ThemeSeedColor = ThemeSeedColor.Red;
            Assert.NotSame(global, connector.ActualTheme);
            Assert.Equal(2, calls);
            Assert.True(Tone(connector.ActualTheme.Scheme.Error) > 0);
        } finally {
            ThemeManager.Theme = old;
        }
    }

    class Probe : BindableObject
    {
        public readonly List<(int, int)> Changes = new();
        /// <summary>
        /// Value defaults to 0. The change callback records each (old, new) pair, and the coerce
        /// callback clamps every incoming value into 0..10.
        /// </summary>
        public static readonly BindableProperty ValueProperty = new BPRegistrar<Probe>().Create<int>("Value", 0,
            changed: (x, ov, nv) => x.Changes.Add((ov, nv)), coerce: (x, v) => System.Math.Clamp(v, 0, 10));
        public int Value { get => (int)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
    }

    [Fact]
    public void RegisteredProperty_CoercesThenReportsOnlyRealChanges()
    {
        var probe = new Probe();
        // Setting 15 is coerced to 10 and recorded as (0, 10). Setting 12 also becomes 10, equal
        // to the current value, so nothing is recorded. Setting 3 records (10, 3).
        probe.Value = 15;
        Assert.Equal(10, probe.Value);
        probe.Value = 12;
        probe.Value = 3;
        Assert.Equal(new[] { (0, 10), (10, 3) }, probe.Changes);

        int field = 1, notified = 0;
        // Set compares the value with the field: when they are equal it returns false and never
        // calls back; otherwise it assigns, calls back once and returns true.
        Assert.False(SetPropertyHelper.Set(ref field, 1, () => notified++));
        Assert.True(SetPropertyHelper.Set(ref field, 2, () => notified++));
        Assert.Equal((2, 1), (field, notified));
    }

    [Fact]
    public void UseDevExpress_JoinsTheControlsToTheApp()
    {
        // The builder's services, not a built app: building one would run the DevExpress initializers here, and
        // DevExpressHandlers would keep this app's handlers for the app that the later tests start.
        var services = MauiApp.CreateBuilder().UseDevExpress().Services.BuildServiceProvider();
        // An initializer is found by its type's assembly, which must be the assembly that holds
        // DXButton.
        Assert.Contains(services.GetServices<Microsoft.Maui.Hosting.IMauiInitializeService>(), s => s.GetType().Assembly == typeof(DXButton).Assembly);
        Assert.NotNull(services.GetService<IDXPrintService>());
        Assert.NotNull(services.GetService<IDXSaveFileDialogService>());
    }

    [Fact]
    public void FilteringContext_GivesEachColumnItsPartOfTheControlFilter()
    {
        CriteriaOperator filter = CriteriaOperator.Parse("[Team] = 'Hawks' And [Age] >= 18 And ([Age] < 30 Or [Name] = 'Kim')");
        // The client's getter and setter both use the local filter variable, so ResetFilter's
        // write shows up below as filter becoming null. Each column name maps to a FilteringColumn
        // of type object, and the last delegate runs its action at once.
        var context = new FilteringUIContext(new FilteringUIContextClient(() => filter, x => filter = x,
            name => new FilteringColumn(name, typeof(object), -1, DataFilterMode.Default, true, null, null, null, null, null, null, null, null), a => a()), null);
        // Each column gets only the top-level And operands that mention it alone. The Or group
        // mixes Age and Name, so it goes to neither column, and Name gets null.
        Assert.Equal("[Team] = 'Hawks'", context.GetFilter("Team").ToString());
        Assert.Equal("[Age] >= 18", context.GetFilter("Age").ToString());
        Assert.Null(context.GetFilter("Name"));
        context.ResetFilter();
        Assert.Null(filter);
    }

    [Fact]
    public void SafeKeyboardArea_ClosedOnceWhenIsOpenedIsSetToFalse()
    {
        // With animation off, opening and closing happen at once, so the count can be checked
        // right after.
        var view = new SafeKeyboardAreaView { AllowAnimation = false, Content = new Label(), KeyboardAreaContent = new Label() };
        int closed = 0;
        view.Closed += (s, e) => closed++;
        view.IsOpened = true;
        view.IsOpened = false;
        Assert.Equal(1, closed);
    }
}
