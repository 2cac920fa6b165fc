/*
 * Token refresh exception whose message is "Missing cached token with key: " followed by the key.
 */
using System;

namespace LanvaNix.Services.Exceptions;

public class MissingCachedTokenDataException : RefreshAccessTokenException
{
    public MissingCachedTokenDataException(Exception innerException, string tokenKey)
        : base(innerException, "Missing cached token with key: " + tokenKey)
    {
    }

    /// <summary>
    /// Chains to the two-argument constructor with a null inner exception.
    /// </summary>
    public MissingCachedTokenDataException(string tokenKey)
        : this(innerException: null, tokenKey)
    {
    }
}
