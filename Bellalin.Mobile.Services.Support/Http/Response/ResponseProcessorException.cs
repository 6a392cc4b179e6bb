/*
 * Thrown by the response processor when a response fails its rules, carrying the failure reason
 * and the status code received. The retry factory reads both properties: only InvalidStatusCode
 * with a 500, 502, 503 or 504 code is retried.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;

namespace Bellalin.Mobile.Services.Support.Http.Response
{
    [ExcludeFromCodeCoverage]
    public sealed class ResponseProcessorException : Exception
    {
        public ResponseProcessorFailureReason FailureReason { get; }

        public HttpStatusCode HttpStatusCode { get; }

        public ResponseProcessorException(string message, ResponseProcessorFailureReason failureReason,
            HttpStatusCode httpStatusCode)
            : base(message)
        {
            HttpStatusCode = httpStatusCode;
            FailureReason = failureReason;
        }

        public ResponseProcessorException(string message, ResponseProcessorFailureReason failureReason,
            Exception innerException, HttpStatusCode httpStatusCode) : base(message, innerException)
        {
            HttpStatusCode = httpStatusCode;
            FailureReason = failureReason;
        }
    }
}
