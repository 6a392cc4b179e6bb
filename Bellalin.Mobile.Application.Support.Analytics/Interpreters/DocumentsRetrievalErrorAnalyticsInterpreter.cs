/*
 * Maps a documents-list retrieval failure, given as a DocumentRetrievalError enum value, to an
 * error tag named "BaseTag|DocumentsListErrorTagName". TagDictionary supplies the failure text for
 * the page-error context. Enum values without an entry produce null, so nothing is tagged.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Documents;
using Bellalin.Mobile.Models.Events;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ContextKeys;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ServiceTags;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    /// <summary>
    /// <see cref="BaseAnalyticsInterpreter{TEventType}"/>
    /// </summary>
    public class DocumentsRetrievalErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<DocumentsRetrievalErrorEvent>
    {
        /// <summary>
        /// Supplies BaseTag for the tag name and for the context format string.
        /// </summary>
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Constructs a <see cref="DocumentsRetrievalErrorAnalyticsInterpreter"/>.
        /// </summary>
        public DocumentsRetrievalErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        /// <summary>
        /// <see cref="BaseAnalyticsInterpreter{TEventType}.InterpretEvent(TEventType)"/>
        ///</summary>
        protected override AnalyticsTag InterpretEvent(DocumentsRetrievalErrorEvent toInterpret)
        {
            AnalyticsTag analyticsTag = null;

            // Lookup is by the enum value itself, so only the six listed values can produce a tag.
            if (TagDictionary.TryGetValue(toInterpret.Error, out var errorStatus))
            {
                // The context value applies string.Format to BaseTag, "|" and
                // DocumentsListErrorTagFormat joined together, filled with the mapped text.
                analyticsTag = new AnalyticsTag
                {
                    Name = $"{_analyticsConfiguration.BaseTag}|{DocumentsListErrorTagName}",
                    Context = new Dictionary<string, object>
                    {
                        { PageErrorKey, string.Format(_analyticsConfiguration.BaseTag + "|" + DocumentsListErrorTagFormat, errorStatus) }
                    }
                };
            }

            return analyticsTag;
        }

        /// <summary>
        /// Each enum value is paired with a ServiceTags text, for example ServerIsUnderMaintenance
        /// reports InvalidServerResponse and NoNetwork reports NoConnectionError. The tag text, not
        /// the enum name, is what the analytics context receives.
        /// </summary>
        private static readonly IDictionary<DocumentRetrievalError, string> TagDictionary = new Dictionary<DocumentRetrievalError, string>
        {
            { DocumentRetrievalError.GeneralFailure, Unknown },
            { DocumentRetrievalError.AuthorizationFailure, AuthenticationError },
            { DocumentRetrievalError.Timeout, Timeout },
            { DocumentRetrievalError.ConnectionFailure, UnknownConnectionError },
            { DocumentRetrievalError.ServerIsUnderMaintenance, InvalidServerResponse },
            { DocumentRetrievalError.NoNetwork, NoConnectionError }
        };
    }
}
