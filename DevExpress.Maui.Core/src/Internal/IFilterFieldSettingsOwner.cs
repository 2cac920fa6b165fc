using System;
using System.Collections;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// A filter field's settings, each read through a getter when needed; a getter that gives
	/// null leaves the choice to other settings.
	/// </summary>
	public interface IFilterFieldSettingsOwner {
		Func<IEnumerable> GetItemsSource { get; }
		Func<bool?> GetShowValuesOutOfFilter { get; }
		Func<Type> GetFieldType { get; }
		Func<DataFilterMode?> GetFilterMode { get; }
		Func<string> GetValueMember { get; }
		Func<string> GetDisplayMember { get; }
		Func<string> GetDisplayFormat { get; }
	}
}
