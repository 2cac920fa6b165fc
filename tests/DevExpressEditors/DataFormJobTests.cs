/*
 * Checks DataFormView over plain objects through a DataFormDataSource made for each form. Items
 * are generated from properties. Commit writes a value only when the data-annotation attributes
 * and the ValidateProperty handler accept it. Item kinds, labels and groups come from DataForm
 * attributes or from the property type. Each source is disposed when its test ends.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DevExpress.Maui.DataForm;
using DevExpress.Maui.DataForm.Internal;
using Xunit;

namespace LanvaNix.Tests.DevExpressEditors;

public class DataFormJobTests
{
    /// <summary>
    /// The defaults "Ann" and 7 are the values the assertions expect to remain after a rejected
    /// commit.
    /// </summary>
    class Player
    {
        [Required(ErrorMessage = "Name is required")]
        public string Name { get; set; } = "Ann";
        [Range(1, 99)]
        public int Number { get; set; } = 7;
    }

    // The form builds its items from the object's properties (as its handler's data source does);
    // an edit is committed the way the native editor item does it: pre-validate, post, post-validate.
    [Fact]
    public void FormOverAnObject_CommitsValidEdits_AndKeepsInvalidOnesOut()
    {
        var player = new Player();
        var form = new DataFormView { DataObject = player };
        using var source = new DataFormDataSource(form);

        Assert.Equal(new[] { "Name", "Number" }, form.Items.Select(i => i.FieldName).OrderBy(n => n));
        var name = form.Items.Single(i => i.FieldName == "Name");
        var number = form.Items.Single(i => i.FieldName == "Number");
        // Ungrouped items sit in the "<default>" group, which is read here as group 0 by position.
        Assert.Contains(number, Enumerable.Range(0, source.GetGroupSize("<default>")).Select(k => source.GetItem(0, k)));
        Assert.Equal("Ann", name.GetValue());

        Assert.False(form.Commit("Bob", name).HasError);
        Assert.Equal("Bob", player.Name);

        // An empty name fails Required, the error carries its ErrorMessage, and the earlier
        // committed "Bob" stays.
        var error = form.Commit("", name);
        Assert.True(error.HasError);
        Assert.Equal("Name is required", error.ErrorMessage);
        Assert.Equal("Bob", player.Name);

        // 120 is outside Range(1, 99), so it is rejected and Number stays 7. With
        // IgnoreDataAnnotationValidation set, the same value is written.
        Assert.True(form.Commit(120, number).HasError);
        Assert.Equal(7, player.Number);
        form.IgnoreDataAnnotationValidation = true;
        Assert.False(form.Commit(120, number).HasError);
        Assert.Equal(120, player.Number);
    }

    [Fact]
    public void ValidatePropertyEvent_RejectsAValue()
    {
        var player = new Player();
        var form = new DataFormView { DataObject = player };
        using var source = new DataFormDataSource(form);
        // Only the value "Admin" for Name is flagged. Commit returns ErrorText as its message and
        // leaves the property unchanged.
        form.ValidateProperty += (s, e) => {
            if (e.PropertyName == "Name" && (string)e.NewValue == "Admin") { e.HasError = true; e.ErrorText = "Reserved"; }
        };
        var name = form.Items.Single(i => i.FieldName == "Name");

        Assert.Equal("Reserved", form.Commit("Admin", name).ErrorMessage);
        Assert.Equal("Ann", player.Name);
    }

    enum Position { Keeper, Defender }
    /// <summary>
    /// Each property exercises one generator path: an editor attribute, the enum, bool and nullable
    /// DateTime types, a skipped property, and a Guid that gets no item.
    /// </summary>
    class Profile
    {
        [DataFormDisplayOptions(LabelText = "Bio", GroupName = "About")]
        [DataFormMultilineEditor(MaxLineCount = 4)]
        public string About { get; set; }
        [DataFormPasswordEditor]
        public string Pin { get; set; }
        public Position Position { get; set; }
        public bool Captain { get; set; }
        public System.DateTime? Born { get; set; }
        [DataFormDisplayOptions(SkipAutoGenerating = true)]
        public string Hidden { get; set; }
        public System.Guid Id { get; set; }
    }

    // Item kinds come from the editor attribute, else from the property type; unknown types and
    // skipped properties get no item, and display options set label and group.
    [Fact]
    public void Generator_PicksItemKindsFromAttributesAndTypes()
    {
        var form = new DataFormView { DataObject = new Profile() };
        using var source = new DataFormDataSource(form);
        // ToDictionary throws on a repeated field name, so this also requires at most one item per
        // property.
        var kinds = form.Items.ToDictionary(i => i.FieldName, i => i.GetType());

        Assert.Equal(typeof(DataFormMultilineItem), kinds["About"]);
        Assert.Equal(typeof(DataFormPasswordItem), kinds["Pin"]);
        Assert.Equal(typeof(DataFormComboBoxItem), kinds["Position"]);
        Assert.Equal(typeof(DataFormSwitchItem), kinds["Captain"]);
        Assert.Equal(typeof(DataFormDateItem), kinds["Born"]);
        Assert.False(kinds.ContainsKey("Hidden"));
        Assert.False(kinds.ContainsKey("Id"));
        var about = form.Items.Single(i => i.FieldName == "About");
        Assert.Equal("Bio", about.LabelText);
        Assert.Equal("About", about.GroupName);
        // The GroupName from the display options also shows up among the data source's groups.
        Assert.Contains(source.GetGroups(), g => g.GroupName == "About");
    }
}
