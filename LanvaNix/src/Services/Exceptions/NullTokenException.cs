/*
 * Fatal authorization exception that only passes its message to its base.
 */
namespace LanvaNix.Services.Exceptions;

public class NullTokenException : FatalAuthorizationException
{
    public NullTokenException(string message)
        : base(message)
    {
    }
}
