/*
 * Signs requests in the client pipeline by resolving AuthenticationService per request and asking
 * GetValidTokenAsync for a usable token. It then forwards the request and reports a 401 on a
 * signed request back to the service. Token refreshes run under one semaphore that every handler
 * instance shares. A request that waited on it re-reads the stored credentials before refreshing
 * again.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using LanvaNix.Services.Authentication;

namespace LanvaNix.Services.Auth
{
    /// <summary>
    /// Puts the signed-in user's access token on each request. An expired token is refreshed first and stored;
    /// a 401 answer tells AuthenticationService that the user is no longer authorized.
    /// </summary>
    public class OAuthMessageHandler : DelegatingHandler
    {
        /// <summary>
        /// Static, so one refresh runs at a time across all handler instances in the process. A
        /// count of 1 makes it a mutex that can be awaited.
        /// </summary>
        private static readonly SemaphoreSlim refreshLock = new(1, 1);
        private readonly Func<AuthenticationService> authenticationService;

        public OAuthMessageHandler(HttpMessageHandler innerHandler, Func<AuthenticationService> authenticationService = null)
            : base(innerHandler)
        {
            // The app's container is built after the clients, so the service is looked up on each request.
            this.authenticationService = authenticationService ?? (() => Locator.GetService<AuthenticationService>());
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            AuthenticationService auth = null;
            // A failing lookup leaves auth null. The request is then sent without a token and
            // without 401 reporting, rather than throwing.
            try { auth = authenticationService(); } catch (Exception) { }

            // Token requests carry no user token.
            var isTokenRequest = request.RequestUri?.AbsolutePath.EndsWith("/oauth/token") == true;
            if (auth != null && !isTokenRequest && request.Headers.Authorization == null)
            {
                var token = await GetValidTokenAsync(auth);
                // A null token or a blank access token leaves the request unsigned.
                if (!string.IsNullOrWhiteSpace(token?.AccessToken))
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
                }
            }

            var response = await base.SendAsync(request, cancellationToken);

            // Only a 401 on a request that carried a header counts, so unsigned calls and
            // token-endpoint calls never raise the notice.
            if (auth != null && !isTokenRequest && response.StatusCode == HttpStatusCode.Unauthorized && request.Headers.Authorization != null)
            {
                // The returned task is discarded, so the response comes back without waiting for
                // the notice.
                _ = auth.NotifyUnauthorizedUser();
            }

            return response;
        }

        private static async Task<Auth.Models.OAuthTokenResponse> GetValidTokenAsync(AuthenticationService auth)
        {
            var token = await auth.GetCredentialsAsync();
            // Nothing is refreshed when nothing is stored, when the token is still usable, or when
            // there is no refresh token. In the last case the expired token is returned and still
            // sent.
            if (token == null || token.IsValidForAuthorization() || string.IsNullOrWhiteSpace(token.RefreshToken))
            {
                return token;
            }

            await refreshLock.WaitAsync();
            try
            {
                // Another request may have refreshed it meanwhile.
                token = await auth.GetCredentialsAsync();
                if (token.IsValidForAuthorization())
                {
                    return token;
                }

                // If the server's answer has no refresh token, the old one is copied in so later
                // refreshes still have one.
                var refreshed = await auth.RefreshAccessTokenAsync(token.RefreshToken);
                if (string.IsNullOrWhiteSpace(refreshed.RefreshToken))
                {
                    refreshed.RefreshToken = token.RefreshToken;
                }
                // It is saved before returning so that requests waiting on the lock find the new
                // token when they re-read.
                await auth.SaveTokenAsync(refreshed);
                return refreshed;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Access token refresh failed: {ex.Message}");
                // Any failure is swallowed, including one from the refresh call, and the token
                // read under the lock is returned so the request still goes out.
                return token;
            }
            finally
            {
                // The release sits in finally, so the early return and the error path both free
                // the lock.
                refreshLock.Release();
            }
        }
    }
}
