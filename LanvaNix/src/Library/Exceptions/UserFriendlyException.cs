using System;

namespace LanvaNix.Library.Exceptions;

/// <summary>
/// An exception that is thrown operations that need to be surfaced to the user in a user-friendly way.
/// Provides more detailed information about an OperationError so that the user can be informed of the specific issue.
/// </summary>
public class UserFriendlyException : Exception
{
    public string UserFriendlyReason { get; }
    public string UserFriendlyDescription { get; }

    public UserFriendlyException(string userFriendlyReason, string userFriendlyDescription, Exception innerException = null)
        : base(userFriendlyDescription, innerException)
    {
        UserFriendlyReason = userFriendlyReason;
        UserFriendlyDescription = userFriendlyDescription;
    }
}
