/*
 * Strips the IsUpdated flag from Shell navigation query attributes and hands it, with the rest of
 * the query, to the subclass.
 */
namespace LanvaNix._Common.ViewModels;

public abstract class BaseQueryAttributableViewModel<T> : BaseViewModel<T>, IQueryAttributable
    where T : Enum
{
    protected abstract void ApplyQueryAttributes(bool isUpdating, IDictionary<string, object> query);

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        query.Remove("IsUpdated", out var isUpdatedQueryValue);
        // Without a bool IsUpdated entry, the subclass overload is never called.
        if (isUpdatedQueryValue is bool isUpdated)
        {
            ApplyQueryAttributes(isUpdated, query);
        }
    }
}

public abstract class BaseQueryAttributableViewModel : BaseQueryAttributableViewModel<NullDataLoadOptions>;
