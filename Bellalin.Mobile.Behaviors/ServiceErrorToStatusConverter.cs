/*
 * Turns a service-layer error into an ErrorStatus by looking up the error's exact runtime type in
 * a fixed static table. The table is built once and shared by all instances.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;

namespace Bellalin.Mobile.Behaviors
{
    public class ServiceErrorToStatusConverter : IServiceErrorToStatusConverter
    {
        /// <summary>
        /// Keyed by concrete Type, so a new service error type needs its own entry here. Without
        /// one it reports GenericError.
        /// </summary>
        private static readonly IDictionary<Type, ErrorStatus> StatusToErrorMappings =
            new Dictionary<Type, ErrorStatus>
            {
                {typeof(UnknownConnectionServiceError), ErrorStatus.ConnectionError},
                {typeof(NoInternetConnectionServiceError), ErrorStatus.NoInternetConnection},
                {typeof(ParseServiceError), ErrorStatus.RuntimeError},
                {typeof(InvalidServerResponseServiceError), ErrorStatus.InvalidServerResponse},
                {typeof(UnprocessableEntityServiceError), ErrorStatus.InvalidArgumentResponse},
                {typeof(TimeOutServiceError), ErrorStatus.TimeOut},
                {typeof(PortcullisDetectedServiceError), ErrorStatus.PortcullisDetectedServiceError}
            };

        public ErrorStatus Convert(ServiceError error)
        {
            // A null error and an unlisted type both give GenericError. GetType matches exact
            // types only: a TimeOutServiceError maps to TimeOut, but a subclass of it that is not
            // listed would not.
            return error != null && StatusToErrorMappings.TryGetValue(error.GetType(), out ErrorStatus status)
                ? status
                : ErrorStatus.GenericError;
        }
    }
}
