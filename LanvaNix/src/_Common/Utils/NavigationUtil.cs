/*
 * Reads back a navigation parameter by its type's simple name, matching keys written with
 * `nameof`.
 */
using System.Collections.Generic;

namespace LanvaNix._Common.Utils;

public static class NavigationUtil
{
	public static bool TryToGetParameter<T>(this Dictionary<string, object> parameters, out T parameter)
	{
		var name = typeof(T).Name;
		// A null dictionary, a missing key or a value of another type returns false with
		// `parameter` set to default.
		if (parameters is not null && parameters.TryGetValue(name, out object parameterObject) && parameterObject is T)
		{
			var result = (T)parameterObject;
			parameter = result;
			return true;
		}

		parameter = default;
		return false;
	}
}
