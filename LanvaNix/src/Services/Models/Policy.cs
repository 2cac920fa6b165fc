/*
 * Shapes an authorization query: PolicyCheckPrincipal pairs one principal with a list of
 * PolicyCheck entries, each naming a resource and the actions to check on it.
 */
using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models;

public class PolicyCheck
{
    [JsonPropertyName("resource")]
    public Resource Resource { get; set; }

    [JsonPropertyName("actions")]
    public Actions Actions { get; set; }
}

public class PolicyCheckPrincipal
{
    [JsonPropertyName("principal")]
    public ResourcePrincipal Principal { get; set; }

    [JsonPropertyName("resources")]
    public List<PolicyCheck> Resources { get; set; }
}
