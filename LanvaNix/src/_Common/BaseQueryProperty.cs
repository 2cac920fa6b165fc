/*
 * Navigation query dictionary that always starts with the IsUpdated flag entry.
 */
namespace LanvaNix._Common;

public class BaseQueryProperty : Dictionary<string, object>
{
	public const string IsUpdatedKey = "IsUpdated";

	public BaseQueryProperty(
		bool isUpdating = true
	)
	{
		this.Add(IsUpdatedKey, isUpdating);
	}
}
