/*
 * Gives a named type to a string-keyed dictionary of placeholder values.
 */
namespace LanvaNix.Services.Firebase.Models
{
	public class FirebasePlaceholderDictionary : Dictionary<string, FirebasePlaceholderValue> { }
}
