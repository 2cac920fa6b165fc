/*
 * Parses a URI's query string into a UriParams map of decoded keys and values.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;

namespace LanvaNix.Services.UriRouting
{
    public static class UriUtil
    {
        /// <summary>
        /// Takes key=value pairs that follow ? or &amp;; a key with no "=" is skipped, e.g.
        /// "?debug&amp;id=7" yields only id.
        /// </summary>
        private static Regex QueryParamsRegex { get; } = new Regex(@"[\?&](?:(?<key>[^&=]+)=(?<value>[^&#]*))");
        
        public static bool TryGetQueryParams(string queryString, out UriParams queryParams)
        {
            queryParams = new UriParams();
            if (string.IsNullOrEmpty(queryString))
            {
                return false;
            }
            
            foreach (Match match in QueryParamsRegex.Matches(queryString))
            {
                var key = HttpUtility.UrlDecode(match.Groups["key"].Value);
                // The first value for a repeated key is kept, so "?a=1&a=2" gives a = "1";
                // UrlDecode also turns "+" into a space.
                if (queryParams.ContainsKey(key))
                {
                    continue;
                }
                var value = HttpUtility.UrlDecode(match.Groups["value"].Value);
                queryParams[key] = value;
            }

            return queryParams.Count > 0;
        }

        public static bool TryGetQueryParams(this Uri uri, out UriParams queryParams)
        {
            return TryGetQueryParams(uri?.Query, out queryParams);
        }
    }
}
