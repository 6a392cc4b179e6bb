/*
 * Builds the tag "BaseTag|DocumentsListSuccessTagName" for every documents-list success event and
 * records the policy number in its context.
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
    public class DocumentsRetrievalSuccessAnalyticsInterpreter : BaseAnalyticsInterpreter<DocumentsRetrievalSuccessEvent>
    {
        /// <summary>
        /// Read on each interpretation to prefix the tag name.
        /// </summary>
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        public DocumentsRetrievalSuccessAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration) =>
            _analyticsConfiguration = analyticsConfiguration;

        /// <summary>
        /// Stores DocumentsListSuccessTagFormat, filled with the event's PolicyNumber, under
        /// DocumentListSuccessKey, the same context key the single-document success tag uses.
        /// BaseTag appears only in Name.
        /// </summary>
        protected override AnalyticsTag InterpretEvent(DocumentsRetrievalSuccessEvent toInterpret) =>
            new AnalyticsTag
            {
                Name = $"{_analyticsConfiguration.BaseTag}|{DocumentsListSuccessTagName}",
                Context = new Dictionary<string, object>
                {
                    { DocumentListSuccessKey, string.Format(DocumentsListSuccessTagFormat, toInterpret.PolicyNumber) }
                }
            };
    }
}
