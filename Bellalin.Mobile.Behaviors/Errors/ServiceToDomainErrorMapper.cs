/*
 * Turns a service-layer error into a domain Error. It finds the group of service error types that
 * contains the error's runtime type and instantiates that group's domain type, or uses
 * UnknownError when no group matches. The service error's type is recorded on the result, so
 * callers can still tell which service failure caused it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Services.Http.Errors;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services;

namespace Bellalin.Mobile.Behaviors.Errors
{
    public class ServiceToDomainErrorMapper : IServiceToDomainErrorMapper
    {
        /// <summary>
        /// Each key lists concrete service error types that share one domain error. Lookup scans
        /// the keys with Contains, so matching uses exact type equality and a subclass of a listed
        /// type is not matched.
        /// </summary>
        private readonly IDictionary<IList<Type>, Type> _serviceErrorMapping = new Dictionary<IList<Type>, Type>
        {
            {
                new List<Type>
                {
                    typeof(UnknownConnectionServiceError),
                    typeof(ConnectionServiceError),
                    typeof(NoInternetConnectionServiceError),
                    typeof(TimeOutServiceError),
                    typeof(RealTimeConnectionServiceError)
                },
                typeof(ConnectionError)
            },
            {
                new List<Type>
                {
                    typeof(ParseServiceError),
                    typeof(ResourceLoadingFailedServiceError),
                    typeof(InvalidContentServiceError),
                    typeof(InvalidServerResponseServiceError)
                },
                typeof(ServerError)
            },
            {
                new List<Type>
                {
                    typeof(BiometricStatusServiceError),
                    typeof(NotAuthenticatedServiceError)
                },
                typeof(AuthenticationError)
            },
            {
                new List<Type>
                {
                    typeof(PortcullisDetectedServiceError)
                },
                typeof(ServerUnderMaintenanceError)
            }
        };

        public Error MapServiceError<TServiceError>(TServiceError serviceError)
            where TServiceError : ServiceError
        {
            Error mappedError = null;
            // A null serviceError leaves serviceErrorType null, and no list contains null. The
            // method then returns an UnknownError whose EnclosedErrorType is null.
            Type serviceErrorType = serviceError?.GetType();
            var mappings = _serviceErrorMapping.Where(map => map.Key.Contains(serviceErrorType));

            if (mappings.Any())
            {
                mappedError = CreateInstance(mappings.First().Value) as Error;
            }
            else
            {
                mappedError = new UnknownError();
            }

            mappedError.EnclosedErrorType = serviceErrorType;
            return mappedError;
        }

        /// <summary>
        /// Virtual so a subclass can supply the instance itself. The default needs each mapped
        /// domain type to have a public parameterless constructor.
        /// </summary>
        protected virtual object CreateInstance(Type type)
        {
            return Activator.CreateInstance(type);
        }
    }
}
