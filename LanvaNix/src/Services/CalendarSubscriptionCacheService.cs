/*
 * Wraps the outcome of a query with an HTTP status code, a typed result, or both. The non-generic
 * and generic HTTP classes mirror each other: the success constructor records OK, the error-only
 * constructor records Continue, and a third constructor stores a status given by the caller
 * alongside the exception.
 */
using System;
using System.Text.Json.Serialization;
using Akavache;
using Newtonsoft.Json;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Services
{
    public class HttpQueryResponse : QueryResponse
    {
        public System.Net.HttpStatusCode StatusCode { get; private set; }

        public HttpQueryResponse() : base()
        {
            StatusCode = System.Net.HttpStatusCode.OK;
        }

        public HttpQueryResponse(Exception error) : base(error)
        {
            StatusCode = System.Net.HttpStatusCode.Continue;
        }

        public HttpQueryResponse(Exception exception, System.Net.HttpStatusCode statusCode) : base(exception)
        {
            StatusCode = statusCode;
        }
    }

    public class QueryResponse<T> : QueryResponse
    {
        public T Result { get; private set; }

        /// <summary>
        /// Implicitly calls the parameterless base constructor, the same path that the success
        /// constructor of the non-generic HttpQueryResponse takes.
        /// </summary>
        public QueryResponse(T result)
        {
            this.Result = result;
        }

        /// <summary>
        /// Result stays at default(T), for example null for a class or 0 for int.
        /// </summary>
        public QueryResponse(Exception error) : base(error)
        {
        }
    }

    public class HttpQueryResponse<T> : QueryResponse<T>
    {
        public System.Net.HttpStatusCode StatusCode { get; private set; }

        public HttpQueryResponse(T result) : base(result)
        {
            StatusCode = System.Net.HttpStatusCode.OK;
        }

        public HttpQueryResponse(Exception error) : base(error)
        {
            StatusCode = System.Net.HttpStatusCode.Continue;
        }

        public HttpQueryResponse(Exception exception, System.Net.HttpStatusCode statusCode) : base(exception)
        {
            StatusCode = statusCode;
        }
    }
}
