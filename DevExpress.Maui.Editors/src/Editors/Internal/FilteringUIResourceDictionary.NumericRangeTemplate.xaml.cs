/*
 * Builds the view for a numeric range filter: a two-column grid with a "from" editor and a "to"
 * editor bound to From and To on the binding context. Each editor's limits are bound to the
 * other's value, so From is kept between Min and To and To between From and Max.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using System.Collections.Generic;


namespace DevExpress.Maui.Editors.Internal {
	public partial class FilteringUIResourceDictionary : ResourceDictionary {
		private sealed partial class FilterNumericRangeTemplate {
			internal object LoadDataTemplate() {
				var numericEditFrom = new NumericEdit();
				var numericEditTo = new NumericEdit();
				var grid = new Grid();
				INameScope nameScope = new NameScope();
				// The name scope on the grid lets the parts be found by their PART_ names; StyleId
				// is set only when empty, so an existing one is kept.
				NameScope.SetNameScope(grid, nameScope);
				nameScope.RegisterName("PART_NumericEditFrom", numericEditFrom);
				if (numericEditFrom.StyleId == null) {
					numericEditFrom.StyleId = "PART_NumericEditFrom";
				}
				nameScope.RegisterName("PART_NumericEditTo", numericEditTo);
				if (numericEditTo.StyleId == null) {
					numericEditTo.StyleId = "PART_NumericEditTo";
				}
				grid.ColumnSpacing = 8d;
				grid.ColumnDefinitions = new ColumnDefinitionCollection(
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Star));
				numericEditFrom.SetBinding(NumericEdit.ValueProperty, "From");
				numericEditFrom.SetBinding(NumericEdit.MinValueProperty, "Min");
				numericEditFrom.SetBinding(NumericEdit.MaxValueProperty, "To");
				numericEditFrom.Style = FindStyle("NumericEditSyle");
				grid.Children.Add(numericEditFrom);
				// Column 1 puts the "to" editor on the right; the "from" editor stays in column 0.
				numericEditTo.SetValue(Grid.ColumnProperty, 1);
				numericEditTo.SetBinding(NumericEdit.ValueProperty, "To");
				numericEditTo.SetBinding(NumericEdit.MinValueProperty, "From");
				numericEditTo.SetBinding(NumericEdit.MaxValueProperty, "Max");
				numericEditTo.Style = FindStyle("NumericEditSyle");
				grid.Children.Add(numericEditTo);
				return grid;
			}

			/// <summary>
			/// Returns the first match: each parentValues entry (a dictionary, or an element's
			/// Resources) in order, then application resources. A non-Style match throws on the
			/// cast; no match throws KeyNotFoundException.
			/// </summary>
			Style FindStyle(string key) {
				if (parentValues != null) {
					foreach (var parent in parentValues) {
						if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var dictionaryValue)) {
							return (Style)dictionaryValue;
						}
						if (parent is VisualElement element && element.Resources.TryGetValue(key, out var elementValue)) {
							return (Style)elementValue;
						}
					}
				}
				if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var applicationValue)) {
					return (Style)applicationValue;
				}
				throw new KeyNotFoundException("StaticResource not found for key " + key);
			}
		}
	}
}
