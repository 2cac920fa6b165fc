/*
 * Returns null when no color is given; otherwise it returns a new dictionary holding that color
 * under the key "Color".
 */
namespace LanvaNix._Common.Cells;

public static class CreateMauiColorPickerQueryProperty
{

    public static Dictionary<string, object>? Create(Color? teamColor = null)
    {
        Dictionary<string, object>? query = null;
        
        if (teamColor != null)
        {
            query ??= new Dictionary<string, object>();
            query.Add("Color", teamColor);
        }

        return query;
    }

}
