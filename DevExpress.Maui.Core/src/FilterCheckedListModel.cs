/*
 * Sealed concrete checked-list filter model that adds nothing to its base and can only be
 * constructed internally.
 */
#nullable enable
using System;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
	public sealed class FilterCheckedListModel : FilterCheckedListModelBase {
		internal FilterCheckedListModel(FilterModelClient client, object element, Func<object, string, string>? getCustomDisplayText)
			: base(client, element, getCustomDisplayText) {
		}
	}
}
