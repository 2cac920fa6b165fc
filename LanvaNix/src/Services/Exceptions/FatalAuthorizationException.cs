using System;

namespace LanvaNix.Services.Exceptions
{
    /// <summary>
    /// Abstract base for login failures that count as fatal, so callers can catch the whole group
    /// with a single type.
    /// </summary>
    public abstract class FatalAuthorizationException : Exception
    {
        protected FatalAuthorizationException() { }
        protected FatalAuthorizationException(string message) : base(message) { }
        protected FatalAuthorizationException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Raised when refreshing the access token fails.
    /// </summary>
    public class RefreshAccessTokenException : FatalAuthorizationException
    {
        public RefreshAccessTokenException(string message)
            : base(message)
        {
        }

        public RefreshAccessTokenException(Exception innerException, string message)
            : base(message, innerException)
        {
        }
    }
}
