namespace LanvaNix.Services;

public class QueryResponse 
{
    /// <summary>
    /// Possible errors thrown by the method or its depndencies are captured and set to this property
    /// </summary>
    public virtual Exception? Error { get; private set; }
    
    /// <summary>
    /// Whether the method succeded or not
    /// </summary>
    public bool Success => Error is null;

    public QueryResponse()
    {
    }

    public QueryResponse(Exception error)
    {
        Error = error;
    }

    /// <summary>
    /// Throws the exception in case there is one.
    /// </summary>
    public QueryResponse ThrowException()
    {
        if (Error is not null)
        {
            // The same exception object is rethrown, which resets its stack trace.
            throw Error;
        }
        return this;
    }
}
