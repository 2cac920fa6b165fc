/*
 * Drives AutoCompleteEdit through its controller interface, sending text changes with a reason as
 * the native field would. A FilteredItemsSourceProvider then matches the text with Contains
 * against Name and City. The test checks matches, the no-results entry and the drop-down closing
 * on empty text, all inside OnMain.Run.
 */
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Editors.Internal;
using Xunit;

namespace LanvaNix.Tests.DevExpressEditors;

public class AutoCompleteEditTests
{
    record Venue(string Name, string City);

    // Typing reaches the provider through the editor's TextChanged (as the native field reports it):
    // the suggestions are the source items whose members match, or the no-results text.
    [Fact]
    public void TypedText_FillsTheSuggestionsFromTheProvider()
    {
        OnMain.Run(() =>
        {
            var venues = new[] { new Venue("North Park", "Leeds"), new Venue("Riverside", "York"), new Venue("Parkway", "Hull") };
            var edit = new AutoCompleteEdit { DisplayMember = "Name" };
            edit.ItemsSourceProvider = new FilteredItemsSourceProvider { ItemsSource = venues, FilterCondition = DataFilterCondition.Contains, FilterMembers = "Name,City" };
            var typed = (IAutoCompleteEditController)edit;

            edit.Text = "park";
            typed.SendTextChanged(AutoCompleteEditTextChangeReason.UserInput);
            // "park" matches the names North Park and Parkway. Riverside matches in neither field.
            Assert.Equal(new[] { "North Park", "Parkway" }, edit.ItemsSource.Cast<Venue>().Select(v => v.Name));
            Assert.True(edit.IsDropDownOpen);

            edit.Text = "york";
            // A programmatic change leaves the previous two suggestions in place. Only the
            // user-input report refilters, and "york" then matches Riverside through its City.
            typed.SendTextChanged(AutoCompleteEditTextChangeReason.ProgrammaticChange);
            Assert.Equal(2, edit.ItemsSource.Cast<object>().Count());
            typed.SendTextChanged(AutoCompleteEditTextChangeReason.UserInput);
            Assert.Equal("Riverside", edit.ItemsSource.Cast<Venue>().Single().Name);

            edit.Text = "zz";
            typed.SendTextChanged(AutoCompleteEditTextChangeReason.UserInput);
            // When nothing matches, the list holds a single entry: the editor's no-results text.
            Assert.Equal(edit.ActualNoResultsFoundText, edit.ItemsSource.Cast<object>().Single());

            edit.Text = "";
            typed.SendTextChanged(AutoCompleteEditTextChangeReason.UserInput);
            // Clearing the text closes the drop-down.
            Assert.False(edit.IsDropDownOpen);
        });
    }
}
