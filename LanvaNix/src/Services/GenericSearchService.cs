using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LanvaNix.Services.Model;

namespace LanvaNix.Services
{
    /// <summary>
    /// Base class for a generic query based search service that support's cancellation, caching, and periodic querying
    /// by implementing logic to all some period of time before running or cancelling the search query if anymore requests come in
    /// </summary>
    /// <typeparam name="TQuery">The Type used as the defined query</typeparam>
    /// <typeparam name="TResult">The type used to define the search result</typeparam>
    public abstract class GenericSearchService<TQuery, TResult> where TResult : class
    {
        /// <summary>
        /// User overridable delegate definition to allow the user to define custom logic to run whenever a search result is completed successfully
        /// </summary>
        /// <param name="query">The query that was used for the result</param>
        /// <param name="result">The result of the query</param>
        /// <param name="isValid">Whether or not the original query provided was valid</param>
        /// <param name="error">An optional error if one occurred running the query</param>
        public delegate void SearchResultHandler(TQuery query, TResult result, bool isValid, Exception error = null);

        /// <summary>
        /// User overridable delegate definition to allow the user to define custom logic executed in order to process the query and return a result to the search service 
        /// </summary>
        /// <param name="query">The query to run logic for</param>
        /// <returns>a Task type with the result of type TResult wrapped within it</returns>
        public delegate Task<TResult> SearchResultQueryHandler(TQuery query);

        /// <summary>
        /// Whether or not to cache results
        /// </summary>
        public bool CacheResults { get; set; }


        /// <summary>
        /// Concurrent dictionary object used to store queries and their results for use later when telling the search service to do so
        /// </summary>
        protected ConcurrentDictionary<TQuery, TResult> ResultsCache { get; }

        /// <summary>
        /// The cancellation token used to cancel the search query
        /// </summary>
        protected CancellationTokenSource CancellationTokenSource { get; set; }

        /// <summary>
        /// Primary constructor for the search service
        /// </summary>
        public GenericSearchService()
        {
            // Created once and never replaced, so InvalidateCache only clears entries and the
            // property stays non-null.
            ResultsCache = new ConcurrentDictionary<TQuery, TResult>();
        }

        /// <summary>
        /// Finalizer that cancels any running search and clears the cache
        /// </summary>
        ~GenericSearchService()
        {
            // Runs on the finalizer thread, so it must not depend on other managed objects being
            // alive beyond this one.
            CancelSearch();

            InvalidateCache();
        }

        /// <summary>
        /// Runs a search defined by the method's user
        /// </summary>
        /// <param name="query">Query that should be used to drive the search results</param>
        /// <param name="searchResultQueryHandler">Query handler that should be used to get results that should be returned to be used with the user defined result handler</param>
        /// <param name="resultHandler">Result handler that should be used to handle the result from the user defined query</param>
        public virtual void Search(TQuery query, SearchResultQueryHandler searchResultQueryHandler, SearchResultHandler resultHandler)
        {
            // Fire-and-forget: the caller returns at once and resultHandler runs on a thread-pool
            // thread, not the UI thread.
            _ = Task.Run(async () =>
            {
                try
                {
                    var result = await SearchAsync(query, searchResultQueryHandler);

                    // Validity is re-checked here because an invalid query yields a default result
                    // with no error, and the handler needs to tell the two apart.
                    resultHandler?.Invoke(query, result, IsValidQuery(query));
                }
                catch (Exception exception)
                {
                    // A cancelled search was superseded by a newer one, so its handler is skipped,
                    // but OnError still sees the exception.
                    if (!(exception is OperationCanceledException))
                    {
                        resultHandler?.Invoke(query, default(TResult), IsValidQuery(query), exception);
                    }

                    OnError(query, exception);
                }
            });
        }

        /// <summary>
        /// Allows the search service to respond to query loading errors centrally
        /// </summary>
        /// <param name="query">The query that loaded results resulting in the exception</param>
        /// <param name="ex">The error raised when trying to load results</param>
        protected virtual void OnError(TQuery query, Exception ex)
        {
        }

        /// <summary>
        /// Runs a search defined by the method's user in an async executable method
        /// </summary>
        /// <param name="query">Query that should be used to drive the search results</param>
        /// <param name="searchResultQueryHandler">Query handler used to get the results for the query</param>
        /// <returns>Returns a <see cref="Task"/> object that can be awaited</returns>
        /// <exception cref="ArgumentNullException">Thrown when no query handler is provided</exception>
        public virtual async Task<TResult> SearchAsync(TQuery query, SearchResultQueryHandler searchResultQueryHandler)
        {
            if (searchResultQueryHandler == null)
                throw new ArgumentNullException(nameof(searchResultQueryHandler));

            // Starting a search cancels the previous one, so only the latest query in a burst can
            // reach its result handler.
            var cts = ResetCancellationToken();
            var token = cts.Token;

            // Debounce window: a query is sent only if no newer Search arrives within 250 ms. For
            // example, typing "abcd" quickly cancels the searches for "abc" and keeps "abcd".
            await Task.Delay(250);

            // Checked after the delay so that a superseded search never calls the query handler.
            token.ThrowIfCancellationRequested();

            TResult result = default(TResult);

            // An invalid query skips the handler and returns default, which is null given the
            // class constraint.
            if (IsValidQuery(query))
            {
                if (!CacheResults || !ResultsCache.TryGetValue(query, out result))
                {
                    result = await searchResultQueryHandler(query);

                    // Only results with at least one item are cached, so an empty answer is asked
                    // for again next time.
                    bool cacheQuery = GetItemCount(result) > 0;

                    if (CacheResults && cacheQuery)
                    {
                        // The cache key is the normalized query, so different-cased or padded
                        // input that normalizes the same shares one entry.
                        ResultsCache[query] = result;
                    }
                }
            }

            // Checked again after the handler because a newer search may have started while this
            // one was awaiting; the stale result is dropped, but it may already have been cached.
            token.ThrowIfCancellationRequested();

            return result;
        }

        /// <summary>
        /// Cancels the current search if one is being performed via the cancellation token
        /// </summary>
        public virtual void CancelSearch()
        {
            CancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Invalidates the cache by clearing out any cached results
        /// </summary>
        public virtual void InvalidateCache()
        {
            ResultsCache?.Clear();
        }

        /// <summary>
        /// Method that represents a user defined check to determine if a search is valid and whether or not it should be run at all via <see cref="SearchAsync(TQuery, SearchResultQueryHandler)"/>
        /// </summary>
        /// <param name="query">The query to check if it is valid</param>
        /// <returns>true if the query is valid, otherwise it returns false</returns>
        public abstract bool IsValidQuery(TQuery query);

        /// <summary>
        /// Item count of a result; above zero means the result may be cached.
        /// </summary>
        protected abstract int GetItemCount(TResult result);

        /// <summary>
        /// Resets the internal cancellation token system so that a new search can be performed without cancelling an existing one that can be run at the same time. Only one search should be performed by the search service at any given time unless the search type allows new search command to cancel any existing one via cancellation
        /// </summary>
        /// <returns>cancellation token source to use in this object for searching</returns>
        protected virtual CancellationTokenSource ResetCancellationToken()
        {
            // Cancels the source of the previous search before replacing it, so the earlier
            // SearchAsync throws at its next token check.
            CancellationTokenSource?.Cancel();

            CancellationTokenSource = new CancellationTokenSource();

            return CancellationTokenSource;
        }
    }

    /// <summary>
    /// Base class for a basic query based search service by extending <see cref="GenericSearchService{}"/> with <see cref="string"/> as it's search type for convenience
    /// </summary>
    /// <typeparam name="TResult">The type used to define the search result</typeparam>
    public abstract class BasicSearchService<TResult> : GenericSearchService<string, TResult> where TResult : class
    {
        /// <summary>
        /// Represents the minimum length required for a valid search
        /// </summary>
        public int MinimumQueryLength { get; set; } = 3;

        /// <summary>
        /// Constructor for substitution
        /// </summary>
        protected BasicSearchService()
        {
        }

        /// <summary>
        /// Override to convert the query to lowercase and invariant trimmed before performing the actual search
        /// </summary>
        /// <param name="query"><see cref="string"/> text to use in the searching</param>
        /// <param name="searchResultQueryHandler">Query handler that should be used to get results that should be returned to be used with the user defined result handler</param>
        /// <returns>Returns a <see cref="M:Task"/> object that can be awaited</returns>
        public override Task<TResult> SearchAsync(string query, SearchResultQueryHandler searchResultQueryHandler)
        {
            // Normalizes before the cache lookup, so " ABC " and "abc" hit the same cache entry.
            query = query?.ToLowerInvariant()?.Trim();

            return base.SearchAsync(query, searchResultQueryHandler);
        }

        /// <summary>
        /// Determines if the provided query is valid by checking it against the minimum query length allowed
        /// </summary>
        /// <param name="query">The query value to check against minimum requirements</param>
        /// <returns>true if the query is valid, otherwise false.</returns>
        public override bool IsValidQuery(string query)
        {
            // Trims again because IsValidQuery is also called from Search with the raw query. For
            // example, "  ab " has length 2, below the default minimum of 3, so it is invalid.
            query = query?.Trim() ?? string.Empty;

            return !(string.IsNullOrWhiteSpace(query) || query.Length < MinimumQueryLength);
        }
    }
}
