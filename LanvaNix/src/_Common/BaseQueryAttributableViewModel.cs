/*
 * Strips the IsUpdated flag from a navigation query and, only when it holds a bool, passes it and
 * the remaining entries to the abstract overload.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix._Common;

public abstract class BaseQueryAttributableViewModel : BaseViewModel, IQueryAttributable
{
	protected abstract void ApplyQueryAttributes(
		bool isUpdating,
		IDictionary<string, object> query
	);

	public void ApplyQueryAttributes(
		IDictionary<string, object> query
	)
	{
		query.Remove(BaseQueryProperty.IsUpdatedKey, out object? isLoading);

		if (isLoading is bool isUpdating)
		{
			ApplyQueryAttributes(isUpdating, query);
		}
	}
}
