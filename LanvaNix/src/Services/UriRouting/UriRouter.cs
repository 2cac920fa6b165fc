/*
 * Matches URIs against route templates registered per target and returns the target with the
 * extracted parameters. A caller calls Configure for a target and chains AddRoute, AddConstraint
 * and SetQueryBuilder on the returned Mapping, and TryGetMatch then tries each mapping in turn.
 * For each template the helper turns placeholders such as {id} into named regex groups, anchors
 * the pattern and tests it against the URI's sanitized path. The first template that matches
 * yields a Route whose UriQuery holds the unescaped path variables and the decoded query string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace LanvaNix.Services.UriRouting
{
    public class UriRouter<TRoute>
    {
        /// <summary>
        /// Lets a mapping build its own UriQuery from the matched pieces; without one, the default
        /// builder just wraps them.
        /// </summary>
        public delegate UriQuery UriQueryBuilder(Uri sourceUri, UriParams pathVars, UriParams queryParams);
        public class Route
        {
            public TRoute Target { get; internal set; }
            public UriQuery Query { get; internal set; }
        }
        public class Mapping
        {
            public TRoute Target { get; }
            public ISet<string> Routes { get; }
            public UriParamConstraints Constraints { get; }
            
            public UriQueryBuilder QueryBuilder { get; protected set; }
            
            internal Mapping(TRoute target)
            {
                Target = target;
                Routes = new HashSet<string>();
                Constraints = new UriParamConstraints();
            }
            
            public Mapping AddRoute(string route)
            {
                // Sanitizing first makes "teams/{id}/" and "/teams/{id}" the same entry.
                route = Helper.GetSanitizedPath(route);
                if (!Routes.Contains(route))
                {
                    Routes.Add(route);
                }

                return this;
            }

            public Mapping AddConstraint(string pathVar, UriParamConstraint constraint)
            {
                pathVar = Helper.GetSanitizedVar(pathVar);
                // A later constraint for the same variable replaces the earlier one.
                Constraints[pathVar] = constraint;
                return this;
            }
            
            public Mapping SetQueryBuilder(UriQueryBuilder queryBuilder)
            {
                QueryBuilder = queryBuilder;
                return this;
            }
        }
        public IDictionary<TRoute, Mapping>  RouteMappings { get; }
        
        public UriRouter()
        {
            RouteMappings = new Dictionary<TRoute, Mapping>();
        }
        
        public bool TryGetMatch(string uriString, out Route match)
        {
            // Throws UriFormatException for strings that are not absolute URIs.
            var uri = new Uri(uriString);
            return TryGetMatch(uri, out match);
        }
        
        public bool TryGetMatch(Uri uri, out Route match)
        {
            match = null;
            // Stops at the first mapping that matches, so when two targets share a template, the
            // one the dictionary enumerates first wins.
            foreach(var target in RouteMappings.Keys)
            {
                var routeMapping = RouteMappings[target];
                match = Helper.ProcessUri(uri, routeMapping);
                if (match != null)
                {
                    break;
                }
            }

            return match != null;
        }

        public Mapping Configure(TRoute target)
        {
            // Returns the existing mapping for a target or registers a new one, so repeated calls
            // add to the same route set.
            return GetRouteMapping(target);
        }

        protected Mapping GetRouteMapping(TRoute target)
        {
            if (!RouteMappings.TryGetValue(target, out var mapping))
            {
                mapping = new Mapping(target);
                RouteMappings.Add(target, mapping);                
            }

            return mapping;
        }

        private static class Helper
        {
            public static string GetSanitizedPath(string path)
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentException("`path` must be a valid path");
                }

                // E.g. " /teams/{id}/ " becomes "/teams/{id}" and "/" stays "/"; null or empty
                // input throws instead.
                path = path.Trim(new []{ ' ', '/' });
                return $"/{path}";
            }

            public static string GetSanitizedVar(string @var)
            {
                if (string.IsNullOrEmpty(@var))
                {
                    throw new ArgumentException("`var` must be a valid variable name");
                }

                return @var.Trim();
            }

            private static string GetParamRegexString(string paramName, UriParamConstraint paramConstraint)
            {
                // The default class accepts letters, digits and the ASCII characters from % to .,
                // which lets percent-escapes, hyphens and dots through so they can be unescaped
                // later.
                return paramConstraint switch
                {
                    UriParamConstraint.Numeric =>
                        $"(?<{paramName}>[0-9]+)",
                    UriParamConstraint.Letters =>
                        $"(?<{paramName}>[a-zA-Z]+)",
                    UriParamConstraint.Alphanumeric =>
                        $"(?<{paramName}>[a-zA-Z0-9]+)",
                    _ =>
                        $"(?<{paramName}>[a-zA-Z0-9%-.]+)"
                };
            }

            private static string GetRouteRegexString(string route, UriParamConstraints paramConstraints)
            {
                var mappings = new Dictionary<string, string>();
                // Placeholder names may hold only letters and digits; other text in braces is not
                // treated as a placeholder.
                const string regex = "{([a-zA-Z0-9]+)}";
                var matches = Regex.Matches(route, regex);
                foreach(Match match in matches)
                {
                    var name = match.Groups[1].Value;
                    var key = match.Value;
                    // A placeholder repeated in one template is mapped once, and Replace below
                    // then swaps every occurrence.
                    if (!mappings.ContainsKey(key))
                    {
                        string mapping;
                        if (paramConstraints.TryGetValue(name, out var constraint))
                        {
                            mapping = GetParamRegexString(name, constraint);
                            
                        }
                        else
                        {
                            mapping = GetParamRegexString(name, UriParamConstraint.Default);
                        }
                        mappings.Add(key, mapping);
                    }
                }

                foreach(var test in mappings.Keys)
                {
                    var mapping= mappings[test];
                    route = route.Replace(test, mapping);
                    
                }

                // Anchored so the whole path must match, e.g. "/teams/{teamId}" with a Numeric
                // constraint becomes "^/teams/(?<teamId>[0-9]+)$", which accepts "/teams/42" but
                // not "/teams/42/chat".
                return $"^{route}$";
            }

            public static Route ProcessUri(Uri uri, Mapping mapping)
            {
                // AbsolutePath keeps percent-escapes, and trimming lets "/teams/42/" match
                // "/teams/42"; a null uri gives a null path, which throws.
                var uriPath = GetSanitizedPath(uri?.AbsolutePath);
                foreach(var routeDef in mapping.Routes)
                {
                    var regex = new Regex(GetRouteRegexString(routeDef, mapping.Constraints));
                    var match = regex.Match(uriPath);
                    if (match.Success)
                    {
                        var target = mapping.Target;
                        var paramSet = GetPathVars(regex, match);
                        // The return value is ignored; a URI with no query still yields an empty,
                        // non-null UriParams.
                        UriUtil.TryGetQueryParams(uri, out var queryParams);
                        
                        // The mapping's own builder wins; otherwise the helper's default wraps the
                        // pieces in a UriQuery.
                        var queryBuilder = mapping.QueryBuilder ?? UriQueryBuilder;
                        var query = queryBuilder?.Invoke(uri, paramSet, queryParams);
                        return new Route
                        {
                            Target = target,
                            Query = query,
                        };
                    }
                }

                // No template of this mapping matched, so TryGetMatch moves on to the next
                // mapping.
                return null;
            }

            private static UriParams GetPathVars(Regex regex, Match match)
            {
                var pathVars = new UriParams();
                var groups = match.Groups;
                // GetGroupNames includes numbered groups such as "0", the whole match; names that
                // parse as integers are skipped so only placeholders remain.
                var groupNames = regex.GetGroupNames().Where(name => !int.TryParse(name, out var _)).ToList();
                foreach (var groupName in groupNames)
                {
                    if (string.IsNullOrEmpty(groupName) || !groups[groupName].Success)
                    {
                        continue;
                    }

                    // Values are unescaped here, e.g. "New%20York" becomes "New York".
                    var paramValue = Uri.UnescapeDataString(groups[groupName].Value);
                    pathVars.Add(groupName, paramValue);
                }
                return pathVars;
            }

            private static UriQuery UriQueryBuilder(Uri sourceUri, UriParams pathVars, UriParams queryParams)
            {
                return new UriQuery(sourceUri,
                    pathVars,
                    queryParams);
            }
        }
    }
}
