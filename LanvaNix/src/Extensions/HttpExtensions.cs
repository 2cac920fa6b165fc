/*
 * Checks HTTP messages: it detects 401 responses, and it detects marker headers on requests that
 * flag whether a request needs the authorization token or asks for a token refresh. Callers can
 * also have the matched marker header removed once it has been found.
 */
using System.Net.Http.Headers;

namespace LanvaNix.Extensions
{
	public static class HttpExtensions
	{
		public const string BearerTokenHeaderName = "Bearer";

		public static bool IsUnauthorized(this HttpResponseMessage response)
		{
			return response.StatusCode == System.Net.HttpStatusCode.Unauthorized;
		}

		public static bool RequireAuthorizationToken(this HttpRequestMessage? request, bool clearHeaderAfterReturn = false)
		{
			return request.ContainsHeaderToken("AuthorizationTokenHeader", clearHeaderAfterReturn);
		}

		public static bool IsRefreshTokenRequest(this HttpRequestMessage? request, bool clearHeaderAfterReturn = false)
		{
			return request.ContainsHeaderToken("RefreshTokenHeader", clearHeaderAfterReturn);
		}

		/// <summary>
		/// Returns false for a null request or a missing header. The header is removed only when it
		/// is present and clearing was requested.
		/// </summary>
		public static bool ContainsHeaderToken(this HttpRequestMessage? request, string headerName, bool clearHeaderAfterReturn = false)
		{
			var hasHeaderValue = request?.Headers?.Contains(headerName) == true;

			if (!hasHeaderValue)
			{
				return false;
			}

			if (clearHeaderAfterReturn)
			{
				request.Headers.Remove(headerName);
			}

			return true;
		}
	}
}
