/*
 * Wraps an inner HTTP handler, or a new HttpClientHandler when none is given, and inspects each
 * exchange as it passes. Before the request is sent, it walks the request and content headers and
 * reads a text-like body as a string. After the response arrives it does the same for the
 * response, then returns the response unchanged.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace LanvaNix.Services.Setup
{
    public class HttpLoggingHandler : DelegatingHandler
    {
        /// <summary>
        /// Matched as substrings of the lowercased Content-Type value, e.g. "application/json;
        /// charset=utf-8" counts as text because it contains "json".
        /// </summary>
        string[] types = new[] {
            "html",
            "text",
            "xml",
            "json",
            "txt",
            "x-www-form-urlencoded"
        };

        string debugTag;
        int requestOutputLength;
        int responseOutputLength;

        /// <summary>
        /// An output length of zero or less leaves bodies untruncated, and the defaults of -1 do
        /// exactly that.
        /// </summary>
        public HttpLoggingHandler(string debugTag = "d", HttpMessageHandler innerHandler = null, int requestOutputLength = -1, int responseOutputLength = -1)
            : base(innerHandler ?? new HttpClientHandler())
        {
            this.debugTag = debugTag;
            this.requestOutputLength = requestOutputLength;
            this.responseOutputLength = responseOutputLength;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // A token that is already cancelled makes this throw before anything is inspected or
            // sent.
            await Task.Delay(1, cancellationToken).ConfigureAwait(false);
            var start = DateTime.Now;

            var reqTag = debugTag + "-req:";
            DebugHeaders(reqTag, request.Headers);
            if (request.Content != null)
            {
                DebugHeaders(reqTag, request.Content.Headers);
                await DebugContentAsync(reqTag, requestOutputLength, request.Content, request.Headers, request.Content.Headers);
            }

            // call the real httpclient now
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

            var respTag = debugTag + "-resp";
            DebugHeaders(respTag, response.Headers);
            if (response.Content != null)
            {
                DebugHeaders(respTag, response.Content.Headers);
                await DebugContentAsync(respTag, responseOutputLength, response.Content, response.Headers, response.Content.Headers);
            }

            return response;
        }

        void DebugHeaders(string tag, HttpHeaders headers)
        {
            foreach (var header in headers)
            {
            }
        }

        async Task DebugContentAsync(string tag, int maxLength, HttpContent content, HttpHeaders h1, HttpHeaders h2)
        {
            // StringContent is always read; other content is read only when a Content-Type in
            // either header set is text-like, so binary bodies such as images are skipped.
            if (content is StringContent || IsTextBasedContentType(h1) || IsTextBasedContentType(h2))
            {
                var result = await content.ReadAsStringAsync();
                // E.g. a limit of 100 and a 250-character body keeps the first 100 characters.
                if (maxLength > 0 && result.Length > maxLength)
                    result = result.Substring(0, maxLength);
            }
        }

        bool IsTextBasedContentType(HttpHeaders headers)
        {
            if (!headers.TryGetValues("Content-Type", out var values))
                return false;

            var header = string.Join(" ", values).ToLowerInvariant();
            return types.Any(t => header.Contains(t));
        }
    }
}
