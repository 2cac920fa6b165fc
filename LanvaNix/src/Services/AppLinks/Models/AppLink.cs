/*
 * Result of a successful parse: the matched link type and its query.
 */
using LanvaNix.Services.UriRouting;

namespace LanvaNix.Services.AppLinks.Models
{
  public class AppLink
  {
    public LinkType Link { get; set; }

    public UriQuery Query { get; set; }
  }
}
