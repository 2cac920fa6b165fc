using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using System.Collections.Generic;


namespace DevExpress.Maui.Editors.Internal {
	public partial class FilteringUIResourceDictionary : ResourceDictionary {
		private sealed partial class FilterNumericRangeTemplate {
			internal object LoadDataTemplate() {
				var numeric_from = new NumericEdit();
				var numeric_to = new NumericEdit();
				var container0 = new Grid();
				INameScope __scope = new NameScope();
				NameScope.SetNameScope(container0, __scope);
				__scope.RegisterName("PART_NumericEditFrom", numeric_from);
				if (numeric_from.StyleId == null) {
					numeric_from.StyleId = "PART_NumericEditFrom";
				}
				__scope.RegisterName("PART_NumericEditTo", numeric_to);
				if (numeric_to.StyleId == null) {
					numeric_to.StyleId = "PART_NumericEditTo";
				}
				container0.ColumnSpacing = 8d;
				container0.ColumnDefinitions = new ColumnDefinitionCollection(
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Star));
				numeric_from.SetBinding(NumericEdit.ValueProperty, "From");
				numeric_from.SetBinding(NumericEdit.MinValueProperty, "Min");
				// The lower editor's maximum is bound to To, so its allowed range ends at the
				// current upper bound.
				numeric_from.SetBinding(NumericEdit.MaxValueProperty, "To");
				numeric_from.Style = FindStyle("NumericEditSyle");
				container0.Children.Add(numeric_from);
				numeric_to.SetValue(Grid.ColumnProperty, 1);
				numeric_to.SetBinding(NumericEdit.ValueProperty, "To");
				// This mirrors the From editor: the upper editor's minimum follows From, so each
				// editor's range is limited by the other's value.
				numeric_to.SetBinding(NumericEdit.MinValueProperty, "From");
				numeric_to.SetBinding(NumericEdit.MaxValueProperty, "Max");
				numeric_to.Style = FindStyle("NumericEditSyle");
				container0.Children.Add(numeric_to);
				return container0;
			}

			/// <summary>
			/// Searches parentValues in order, then application resources, and the first match
			/// wins. A non-Style value under the key throws InvalidCastException.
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
				// A missing key makes template creation fail rather than leave the editor
				// unstyled.
				throw new KeyNotFoundException("StaticResource not found for key " + key);
			}
		}
	}
}
