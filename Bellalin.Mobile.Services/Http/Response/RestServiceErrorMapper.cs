/*
 * Translates exceptions into ServiceError values. Map sends an HttpConnectionException to
 * GetInternetError, which chooses by its error type. Every other exception is looked up by its
 * exact runtime type in a fixed table, and anything not found becomes UnknownServiceError. A
 * ResponseProcessorException then gets a fresh error carrying its HTTP status.
 */
using Bellalin.Mobile.Components.Data.Secure;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;
using Bellalin.Mobile.Services.Support.Http.Response;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Http.Response
{
    public class RestServiceErrorMapper : IRestServiceErrorMapper
    {
        /// <summary>
        /// Each entry is a single shared instance returned on every match. Lookups by GetType()
        /// ignore inheritance, so a subclass such as JsonSerializationException falls through to
        /// UnknownServiceError.
        /// </summary>
        private readonly IDictionary<Type, ServiceError> _exceptionTypeToErrorResults = new Dictionary<Type, ServiceError>()
        {
            { typeof(ApiRemovedException), new ApiRemovedServiceError() },
            { typeof(JsonException), new ParseServiceError() },
            { typeof(JsonReaderException), new ParseServiceError() },
            { typeof(PortcullisDetectedException), new PortcullisDetectedServiceError() },
            { typeof(ResponseProcessorException), new InvalidServerResponseServiceError() },
            { typeof(SecureStorageException), new NotAuthenticatedServiceError() },
            { typeof(TaskCanceledException), new TimeOutServiceError() },
            { typeof(UnprocessableEntityException), new UnprocessableEntityServiceError() },
            { typeof(ArgumentNullException), new InvalidServerResponseServiceError() }
        };

        public ServiceError Map(Exception ex)
        {
            // ex must not be null, since GetType() is called on it whenever it is not an
            // HttpConnectionException.
            var serviceError = (ex is HttpConnectionException httpConnectionException) ?
                GetInternetError(httpConnectionException) :
                (!_exceptionTypeToErrorResults.TryGetValue(ex.GetType(), out var error)) ?
                    new UnknownServiceError() : error;

            // InvalidServerResponseServiceError
            if (serviceError is InvalidServerResponseServiceError &&
                ex is ResponseProcessorException responseException)
            {
                // A new instance is built rather than setting the status on the shared table
                // entry. An ArgumentNullException keeps the shared entry, whose status stays at
                // its default.
                serviceError = new InvalidServerResponseServiceError { HttpStatusCode = responseException.HttpStatusCode };
            }

            return serviceError;
        }

        /// <summary>
        /// NoNetworkConnection gives NoInternetConnectionServiceError, ConnectionTimeOut gives
        /// TimeOutServiceError and Unknown gives UnknownConnectionServiceError. Any other value
        /// gives a ConnectionServiceError named after it.
        /// </summary>
        private ServiceError GetInternetError(HttpConnectionException ex)
        {
            if (ex.ErrorType == HttpConnectionErrorType.NoNetworkConnection)
                return new NoInternetConnectionServiceError();
            else if (ex.ErrorType == HttpConnectionErrorType.ConnectionTimeOut)
                return new TimeOutServiceError();
            else if (ex.ErrorType != HttpConnectionErrorType.Unknown)
                return new ConnectionServiceError(ex.ErrorType);
            else
                return new UnknownConnectionServiceError();
        }
    }
}
