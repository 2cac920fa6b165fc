using Refit;

namespace LanvaNix.Services;

/// <summary>
/// This class contains possible error thrown from refit by SE api
/// Refit Github: https://github.com/reactiveui/refit?tab=readme-ov-file#error-handling
/// </summary>
public class BaseRefitProviderService
{
    #region "Helpers"
    
    /// <summary>
    /// We are capturing any type of exception and it's validating if the request is succesful but also if the resposnse 
    /// has any type of model-state validations.
    /// </summary>
    protected virtual async Task<T?> GetHttpRequestResultAsync<T>(Func<Task<T?>> httpRequestFunc)
    {
        return (await ExecuteHttpRequestAsync(httpRequestFunc)).Result;
    }
    
    /// <summary>
    /// We are capturing any type of exception and it's validating if the request is succesful but also if the resposnse 
    /// has any type of model-state validations.
    /// </summary>
    protected virtual async Task<HttpQueryResponse<T>> GetHttpQueryResponseAsync<T>(Func<Task<T>> httpRequestFunc, Action<HttpQueryResponse<T>>? errorHandler = null, ErrorsHandlingFlags errorsHandling = ErrorsHandlingFlags.IgnoreAllErrors)
    {
        // Under the default IgnoreAllErrors, errorHandler is never invoked; callers must check
        // Success themselves.
        var queryResponse = await ExecuteHttpRequestAsync(httpRequestFunc);

        if (!queryResponse.Success && !errorsHandling.HasFlag(ErrorsHandlingFlags.IgnoreAllErrors))
        {
            // Only errors of the kind allowed by the flags reach the handler; other exception
            // types are returned without calling it.
            if (errorsHandling.HasFlag(ErrorsHandlingFlags.NetworkErrors) &&
                (queryResponse.Error is HttpRequestException || queryResponse.Error is TimeoutException))
            {
                errorHandler?.Invoke(queryResponse);
            }
            else if (errorsHandling.HasFlag(ErrorsHandlingFlags.ApiErrors) && queryResponse.Error is ApiException)
            {
                errorHandler?.Invoke(queryResponse);
            }
        }

        return queryResponse;
    }
    
    /// <summary>
    /// We are capturing any type of exception and it's validating if the request is succesful but also if the resposnse 
    /// has any type of model-state validations.
    /// </summary>
    protected virtual async Task<HttpQueryResponse<T>> ExecuteHttpRequestAsync<T>(Func<Task<T?>>? httpRequestFunc)
    {
        try
        {
            // The request function must not be null; a null one throws inside the try and comes
            // back as a failed response.
            return new HttpQueryResponse<T>(await httpRequestFunc!());
        }
        catch (ApiException ex)
        {
            return new HttpQueryResponse<T>(ex, ex.StatusCode);
        }
        catch (TaskCanceledException ex) 
        {
            return new HttpQueryResponse<T>(new TimeoutException(ex.Message, ex));
        }
        catch (Exception e)
        {
            // Response is not valid based on new Exceptions capturing
            return new HttpQueryResponse<T>(e);
        }
    }

    #endregion
}
