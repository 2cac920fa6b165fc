using System;

namespace LanvaNix.Library.Exceptions;

/// <summary>
/// An exception that is thrown when authentication is needed to perform an operation.
/// This is useful for when an operation requires authentication, but the user is not authenticated.
/// </summary>
public class AuthenticationNeededException : Exception
{
    /// <summary>
    /// Carries no message; callers are expected to catch it by type.
    /// </summary>
    public AuthenticationNeededException() { }
}
