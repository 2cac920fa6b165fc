/*
 * Token editor controller; unlike the combo box version, its filter call takes an enumerable of
 * items and a constraint.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using System.Collections.Generic;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Editors.Internal {
	internal interface ITokenEditController : IItemsController {
		bool SendFilterItemEvent(System.Collections.Generic.IEnumerable<object> item, string constraint);
	}
}
