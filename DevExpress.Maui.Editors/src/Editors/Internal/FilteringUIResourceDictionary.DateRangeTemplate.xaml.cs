/*
 * Builds, in code, a two-column grid holding a start and an end date editor for a date-range
 * filter. Both editors bind to the grid's inherited binding context: each edits one end of the
 * range, and each end limits the other, so From stays within Min..To and To within From..Max.
 */
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal {
	public partial class FilteringUIResourceDictionary : ResourceDictionary {
		internal object LoadDateRangeTemplate() {
			Grid grid = new Grid();
			DateEdit dateEditFrom = new DateEdit();
			DateEdit dateEditTo = new DateEdit();
			NameScope nameScope = new NameScope();
			// Registering the editors in a name scope on the grid lets them be looked up by their
			// PART names from the grid.
			NameScope.SetNameScope(grid, nameScope);
			((INameScope)nameScope).RegisterName("PART_DateEditFrom", dateEditFrom);
			if (dateEditFrom.StyleId == null)
				dateEditFrom.StyleId = "PART_DateEditFrom";
			((INameScope)nameScope).RegisterName("PART_DateEditTo", dateEditTo);
			if (dateEditTo.StyleId == null)
				dateEditTo.StyleId = "PART_DateEditTo";

			grid.ColumnSpacing = 8d;
			grid.ColumnDefinitions = new ColumnDefinitionCollection(
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Star));

			dateEditFrom.SetBinding(DateEdit.DateProperty, new Binding("From"));
			dateEditFrom.SetBinding(DateEdit.MinDateProperty, new Binding("Min", BindingMode.OneWay));
			// Capping From by To, and To by From below, keeps the chosen range from inverting.
			dateEditFrom.SetBinding(DateEdit.MaxDateProperty, new Binding("To", BindingMode.OneWay));
			// Without this key the editor keeps its default style; a value that is not a Style
			// sets Style to null.
			if (TryGetValue("DateEditSyle", out object fromStyle))
				dateEditFrom.Style = fromStyle as Style;
			grid.Children.Add(dateEditFrom);

			Grid.SetColumn(dateEditTo, 1);
			dateEditTo.SetBinding(DateEdit.DateProperty, new Binding("To"));
			dateEditTo.SetBinding(DateEdit.MinDateProperty, new Binding("From", BindingMode.OneWay));
			dateEditTo.SetBinding(DateEdit.MaxDateProperty, new Binding("Max", BindingMode.OneWay));
			if (TryGetValue("DateEditSyle", out object toStyle))
				dateEditTo.Style = toStyle as Style;
			grid.Children.Add(dateEditTo);

			return grid;
		}
	}
}
