using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// Raised before a detail form's changes are applied. Handlers set IsValid (or add an error
	/// with SetError) to reject them, or clear AutoUpdateItemsSource to apply them themselves;
	/// ForceUpdateItemsSource applies them at once.
	/// </summary>
	public class ValidateItemEventArgs : EventArgs {
		readonly Action onForceUpdate;
		bool forceUpdated;
		public object Item { get; }
		public int SourceIndex { get; }
		public object Context { get; }
		public DataChangeType DataChangeType { get; }
		public bool IsValid { get; set; } = true;
		public bool AutoUpdateItemsSource { get; set; } = true;
		public Dictionary<string, string> Errors { get; } = new Dictionary<string, string>();
		public ValidateItemEventArgs(object item, int sourceIndex, object context, DataChangeType dataChangeType, Action onForceUpdate) {
			Item = item;
			SourceIndex = sourceIndex;
			Context = context;
			DataChangeType = dataChangeType;
			this.onForceUpdate = onForceUpdate;
		}
		public void SetError(string propertyName, string message) {
			Errors[propertyName ?? string.Empty] = message;
			IsValid = false;
		}
		/// <summary>
		/// Applies the changes to the items source now; they are then not applied again after
		/// the event.
		/// </summary>
		public void ForceUpdateItemsSource() {
			if(forceUpdated)
				return;
			forceUpdated = true;
			onForceUpdate?.Invoke();
		}
		internal bool GetShouldUpdateItemsSource() => AutoUpdateItemsSource && !forceUpdated;
	}
}
