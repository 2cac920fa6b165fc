/*
 * Gathers a filtering context's optional notifications into one object. Each callback is passed as
 * a named constructor argument, stored in a readonly field and never replaced afterwards. The
 * fields are internal, so only code in this assembly reads and invokes them.
 */
using System;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Callbacks a filtering context calls as its data, filter and columns change.
	/// </summary>
	public sealed class FilteringContextListener {
		/// <summary>
		/// Notifications without arguments; any callback not supplied stays null, and invoking it
		/// directly would throw.
		/// </summary>
		internal readonly Action OnPerformDataSourceChanged, OnDataSourceChanged, OnFilterExpressionChanged, OnDisplayFilterExpressionChanged, OnShowAllValues, OnClearFilter, OnColumnUnboundChanged;
		/// <summary>
		/// Receives the added filter item as an untyped object.
		/// </summary>
		internal readonly Action<object> OnFilterItemAdded;
		/// <summary>
		/// Column notifications carry a single string argument.
		/// </summary>
		internal readonly Action<string> OnColumnAdded, OnColumnRemoved, OnColumnFilterModeChanged;
		/// <summary>
		/// Every parameter defaults to null, so a caller names only the events it handles.
		/// </summary>
		public FilteringContextListener(Action onPerformDataSourceChanged = null, Action onDataSourceChanged = null, Action onFilterExpressionChanged = null,
			Action onDisplayFilterExpressionChanged = null, Action onShowAllValues = null, Action<object> onFilterItemAdded = null, Action onClearFilter = null,
			Action<string> onColumnAdded = null, Action<string> onColumnRemoved = null, Action<string> onColumnFilterModeChanged = null, Action onColumnUnboundChanged = null) {
			OnPerformDataSourceChanged = onPerformDataSourceChanged;
			OnDataSourceChanged = onDataSourceChanged;
			OnFilterExpressionChanged = onFilterExpressionChanged;
			OnDisplayFilterExpressionChanged = onDisplayFilterExpressionChanged;
			OnShowAllValues = onShowAllValues;
			OnFilterItemAdded = onFilterItemAdded;
			OnClearFilter = onClearFilter;
			OnColumnAdded = onColumnAdded;
			OnColumnRemoved = onColumnRemoved;
			OnColumnFilterModeChanged = onColumnFilterModeChanged;
			OnColumnUnboundChanged = onColumnUnboundChanged;
		}
	}
}
