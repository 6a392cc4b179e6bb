/*
 * Translates a service-layer error into the document feature's own error value by looking up the
 * error's exact runtime type in a fixed table. A null or unlisted error falls back to Unknown.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Models.Documents;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;

namespace Bellalin.Mobile.Behaviors.Documents
{
    public class DocumentRetrievalErrorConverter : IDocumentRetrievalErrorConverter
    {
        /// <summary>
        /// Keyed by concrete type, so a subclass of a listed error does not match its base entry.
        /// UnknownServiceError is listed explicitly even though it lands on the same value as the
        /// fallback.
        /// </summary>
        private readonly IDictionary<Type, DocumentRetrievalError> _documentRetrievalErrors
            = new Dictionary<Type, DocumentRetrievalError>
              {
                  { typeof(InvalidServerResponseServiceError), DocumentRetrievalError.CommunicationWithApiFailed },
                  { typeof(NoInternetConnectionServiceError), DocumentRetrievalError.NoInternetConnection },
                  { typeof(NotAuthenticatedServiceError), DocumentRetrievalError.NotAuthenticated },
                  { typeof(TimeOutServiceError), DocumentRetrievalError.RequestTimedOut },
                  { typeof(ParseServiceError), DocumentRetrievalError.ParsingApiResponseFailed },
                  { typeof(UnknownConnectionServiceError), DocumentRetrievalError.FailedToDetermineNetworkCapability },
                  { typeof(UnknownServiceError), DocumentRetrievalError.Unknown }
              };

        public DocumentRetrievalError Convert(ServiceError error)
        {
            // The null check short-circuits before GetType is called, so a null error returns
            // Unknown instead of throwing.
            return error is not null && _documentRetrievalErrors.TryGetValue(error.GetType(),
                                                                             out DocumentRetrievalError documentRetrievalError)
                       ? documentRetrievalError
                       : DocumentRetrievalError.Unknown;
        }
    }
}
