/*
 * Declares the data shapes for permission checks. Actions is a set of per-operation flags.
 * PolicyCheckRequest bundles a principal with a list of resources, each naming a resource, the
 * actions asked for and an org context. Principal describes an identity together with its
 * originator fields. All of these map to snake_case JSON through System.Text.Json and hold no
 * logic, and only Principal carries a property the serializer skips.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using LanvaNix.Services.Model;

namespace LanvaNix.Services.Models
{
    public class Actions
    {
        /// <summary>
        /// Each flag is a plain bool, so a key absent from the payload reads as false and a JSON
        /// null throws during deserialization.
        /// </summary>
        [JsonPropertyName("add_event")]
        public bool AddEvent { get; set; }

        [JsonPropertyName("add_game")]
        public bool AddGame { get; set; }

        [JsonPropertyName("add_team")]
        public bool AddTeam { get; set; }

        [JsonPropertyName("add_venue")]
        public bool AddVenue { get; set; }

        [JsonPropertyName("delete_event")]
        public bool DeleteEvent { get; set; }

        [JsonPropertyName("delete_game")]
        public bool DeleteGame { get; set; }

        [JsonPropertyName("delete_team")]
        public bool DeleteTeam { get; set; }

        [JsonPropertyName("delete_venue")]
        public bool DeleteVenue { get; set; }

        [JsonPropertyName("grant_permissions")]
        public bool GrantPermissions { get; set; }

        [JsonPropertyName("grant_team_admin")]
        public bool GrantTeamAdmin { get; set; }

        [JsonPropertyName("invite")]
        public bool Invite { get; set; }

        [JsonPropertyName("roster")]
        public bool Roster { get; set; }

        [JsonPropertyName("score_game")]
        public bool ScoreGame { get; set; }

        [JsonPropertyName("update_event")]
        public bool UpdateEvent { get; set; }

        [JsonPropertyName("update_game")]
        public bool UpdateGame { get; set; }

        [JsonPropertyName("update_team")]
        public bool UpdateTeam { get; set; }

        [JsonPropertyName("update_venue")]
        public bool UpdateVenue { get; set; }
    }

    public class PolicyCheckRequest
    {
        /// <summary>
        /// With default options, a null list is written as JSON null rather than omitted.
        /// </summary>
        [JsonPropertyName("resources")]
        public List<PermissionResource> Resources { get; set; }

        [JsonPropertyName("principal")]
        public ResourcePrincipal ResourcePrincipal { get; set; }
    }

    public class PermissionResource
    {
        [JsonPropertyName("resource")]
        public ResourceDetails ResourceDetails { get; set; }

        /// <summary>
        /// Written as a single JSON string under the actions key, not as an array.
        /// </summary>
        [JsonPropertyName("actions")]
        public string RequestedActions { get; set; }

        [JsonPropertyName("context")]
        public ResourceContext ResourceContext { get; set; }
    }

    public class ResourcePrincipal
    {
        [JsonPropertyName("type")]
        public string ResourceType { get; set; }

        /// <summary>
        /// An integer id, while ResourceDetails carries a string id, so the two id keys are written
        /// in different JSON types.
        /// </summary>
        [JsonPropertyName("id")]
        public int ResourceId { get; set; }
    }

    public class ResourceDetails
    {
        [JsonPropertyName("type")]
        public string ResourceType { get; set; }

        [JsonPropertyName("id")]
        public string ResourceId { get; set; }
    }

    public class ResourceContext
    {
        /// <summary>
        /// A non-nullable int, so an unset context writes org_id as 0.
        /// </summary>
        [JsonPropertyName("org_id")]
        public int OrganizationId { get; set; }
    }

    public class Principal
    {
        /// <summary>
        /// The property name is lowercase, but JsonPropertyName still fixes the key as id, so
        /// serialization does not depend on the property name.
        /// </summary>
        [JsonPropertyName("id")]
        public string id { get; set; }

        [JsonPropertyName("type")]
        public string Type { get; set; }

        [JsonPropertyName("system")]
        public string System { get; set; }

        [JsonPropertyName("originator_id")]
        public string OriginatorId { get; set; }

        [JsonPropertyName("originator_type")]
        public string OriginatorType { get; set; }

        [JsonPropertyName("originator_system")]
        public string OriginatorSystem { get; set; }

        [JsonPropertyName("principal_originator_id")]
        public string PrincipalOriginatorId { get; set; }

        [JsonPropertyName("principal_originator_type")]
        public string PrincipalOriginatorType { get; set; }

        [JsonPropertyName("principal_originator_system")]
        public string PrincipalOriginatorSystem { get; set; }

        [JsonPropertyName("extended_attributes")]
        public ExtendedAttributes ExtendedAttributes { get; set; }

        /// <summary>
        /// JsonIgnore keeps Team out of both reading and writing, so any value here comes from code
        /// after deserialization and never reaches the payload.
        /// </summary>
        [JsonIgnore]
        public TSTeam Team { get; set; }
    }
}
