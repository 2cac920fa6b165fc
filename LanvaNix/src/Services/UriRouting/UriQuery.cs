/*
 * Result of a URI match: the source URI plus its path variables and query parameters, with missing
 * parameter sets replaced by empty ones so callers need no null checks.
 */
using System;

namespace LanvaNix.Services.UriRouting
{
    public class UriQuery
    {
        public Uri SourceUri { get; }
        public UriParams PathVars { get; }
        public UriParams QueryParams { get; }

        public UriQuery(
            Uri sourceUri,
            UriParams pathVars = null,
            UriParams queryParams = null)
        {
            SourceUri = sourceUri ?? throw new ArgumentNullException(nameof(sourceUri));
            PathVars = pathVars ?? new UriParams();
            QueryParams = queryParams ?? new UriParams();
        }
    }
}
