/*
 * Fatal authorization exception that keeps the HTTP request and response for the failed user token
 * call. StatusCode reads the response status, or is null when there is no response.
 */
using System.Net;
using System.Net.Http;

namespace LanvaNix.Services.Exceptions;

public class UserTokenException : FatalAuthorizationException
{
    public HttpRequestMessage Request { get; }
    public HttpResponseMessage Response { get; }

    public HttpStatusCode? StatusCode => Response?.StatusCode;

    public UserTokenException(HttpRequestMessage request, HttpResponseMessage response)
    {
        Request = request;
        Response = response;
    }
}
