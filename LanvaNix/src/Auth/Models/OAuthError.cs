/*
 * Static container for a nested exception, HttpRequest, that carries an HttpStatusCode.
 */
using System.Net;

namespace LanvaNix.Auth.Models;

public static class OAuthError
{
    public class HttpRequest : Exception
    {
        public HttpStatusCode StatusCode { get; }

        public HttpRequest(HttpStatusCode statusCode) =>
            StatusCode = statusCode;
    }

}
