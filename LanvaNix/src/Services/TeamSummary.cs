/*
 * Plain data holder for a team as shown to the user: identity and display fields, context texts
 * and metadata, with no logic or JSON attributes of its own.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using LanvaNix._Common;
using LanvaNix.ExtensionMethods;

using LanvaNix.Services.Firebase;
using LanvaNix.Library.JsonConverters;

namespace LanvaNix.Services
{
    public class TeamSummary
    {
        // Identity / Display
        public string Id { get; set; }
        public string Name { get; set; }
        public string OrganizationName { get; set; }
        public string ImageUrl { get; set; }

        // Context
        public string OriginatorType { get; set; }
        public string ProgramPrimaryText { get; set; }
        public string ProgramSecondaryText { get; set; }

        // Metadata
        public string Color { get; set; }
        public string Sport { get; set; }
        public bool IsRostered { get; set; }
    }
}
