/*
 * Resolves relative URLs against one absolute base, and the constructor throws if the base does
 * not parse; e.g. base ".../app" plus "x" gives ".../x".
 */
using System;

namespace LanvaNix.Services.UriRouting
{
    public class LinkBuilder
    {
        private readonly Uri _baseUri;
        public LinkBuilder(string baseUri)
        {
            _baseUri = new Uri(baseUri, UriKind.Absolute);
        }

        public string GetAbsoluteUrl(string relativeUrl)
        {
            var url = new Uri(_baseUri, relativeUrl);
            return url.ToString();
        }
    }
}
