/*
 * Turns a document-retrieval error event into an error tag by looking up the runtime type of the
 * event's Error in TagDictionary. Listed error types give a tag named
 * "BaseTag|DocumentsErrorTagName" whose page-error context carries the mapped text. Unlisted types
 * give null.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Results.Errors;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ContextKeys;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ServiceTags;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    /// <summary>
    /// <see cref="BaseAnalyticsInterpreter{TEventType}"/>
    /// </summary>
    public class DocumentRetrievalErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<DocumentRetrievalErrorEvent>
    {
        /// <summary>
        /// Supplies BaseTag for both the tag name and the context value.
        /// </summary>
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Constructs a <see cref="DocumentRetrievalErrorAnalyticsInterpreter"/>.
        /// </summary>
        public DocumentRetrievalErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        /// <summary>
        /// <see cref="BaseAnalyticsInterpreter{TEventType}.InterpretEvent(TEventType)"/>
        ///</summary>
        protected override AnalyticsTag InterpretEvent(DocumentRetrievalErrorEvent toInterpret)
        {
            AnalyticsTag analyticsTag = null;

            // The key is the exact runtime type from GetType, so a subclass of a listed error type
            // finds no entry. Error must be non-null, or GetType throws.
            if (TagDictionary.TryGetValue(toInterpret.Error.GetType(), out var errorStatus))
            {
                // The context value applies string.Format to BaseTag, "|" and
                // DocumentsErrorTagFormat joined into one format string, with the mapped text as
                // its argument.
                analyticsTag = new AnalyticsTag
                {
                    Name = $"{_analyticsConfiguration.BaseTag}|{DocumentsErrorTagName}",
                    Context = new Dictionary<string, object>
                    {
                        { PageErrorKey, string.Format(_analyticsConfiguration.BaseTag + "|" + DocumentsErrorTagFormat, errorStatus) }
                    }
                };
            }

            return analyticsTag;
        }

        /// <summary>
        /// Seven error types are mapped. Three entries qualify ServiceTags by its full name because
        /// the same names also exist as the error types used as keys; the qualification selects the
        /// string tag.
        /// </summary>
        private static readonly IDictionary<Type, string> TagDictionary = new Dictionary<Type, string>
        {
            { typeof(AuthenticationError), TagResources.ServiceTags.AuthenticationError },
            { typeof(ConnectionError), NoConnectionError },
            { typeof(DeceasedCustomerError), DeceasedCustomer },
            { typeof(NoResultError), NoResults },
            { typeof(ServerError), TagResources.ServiceTags.ServerError },
            { typeof(ServerUnderMaintenanceError), ServerUnderMaintenance },
            { typeof(UnknownError), TagResources.ServiceTags.UnknownError }
        };
    }
}
