using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Features
{
	/// <summary>
	/// Utility class to create a dynamic object of AddAGuardian view model query properties
	/// </summary>
	public static class AddAGuardianQueryProperty
	{
		/// <summary>
		/// Create an object containing the query properties
		/// </summary>
		/// <param name="houseHoldPersonas">List of personas from the current user</param>
		/// <param name="accountPersona">The persona of the current user</param>
		/// <param name="rosterPersona">The persona of the roster member</param>
		public static Dictionary<string, object>? Create(List<Persona>? houseHoldPersonas = null, Persona? accountPersona = null, RosterPersona?
			rosterPersona = null)
		{
			// Keys must match the QueryProperty names on AddAGuardianViewModel, or the values are
			// never applied to it.
			var properties = new Dictionary<string, object>();

			if (houseHoldPersonas != null)
			{
				properties.Add("List", houseHoldPersonas);
			}

			if (accountPersona != null)
			{
				properties.Add("Persona", accountPersona);
			}

			if (rosterPersona != null)
			{
				properties.Add(nameof(AddAGuardianViewModel.RosterPersona), rosterPersona);
			}

			// Returns null rather than an empty dictionary when no argument was given.
			return properties.Count > 0 ? properties : null;
		}
	}
}
