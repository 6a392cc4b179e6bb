/*
 * Builds the tag "BaseTag|DocumentsSuccessTagName" for every document-retrieval success event,
 * since CanInterpretEvent is not overridden, and records the policy number in its context.
 */
using System.Collections.Generic;

using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ContextKeys;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ServiceTags;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    /// <summary>
    /// <see cref="BaseAnalyticsInterpreter{TEventType}"/>
    /// </summary>
    public class DocumentRetrievalSuccessAnalyticsInterpreter : BaseAnalyticsInterpreter<DocumentRetrievalSuccessEvent>
    {
        /// <summary>
        /// Provides BaseTag, which is used here only for the tag name.
        /// </summary>
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        public DocumentRetrievalSuccessAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration) =>
            _analyticsConfiguration = analyticsConfiguration;

        /// <summary>
        /// The context value formats DocumentsSuccessTagFormat with the event's PolicyNumber.
        /// Unlike the error tags, BaseTag is not joined into this format string.
        /// </summary>
        protected override AnalyticsTag InterpretEvent(DocumentRetrievalSuccessEvent toInterpret) =>
            new AnalyticsTag
            {
                Name = $"{_analyticsConfiguration.BaseTag}|{DocumentsSuccessTagName}",
                Context = new Dictionary<string, object>
                {
                    { DocumentListSuccessKey, string.Format(DocumentsSuccessTagFormat, toInterpret.PolicyNumber) }
                }
            };
    }
}
