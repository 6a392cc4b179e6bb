/*
 * Turns a generate-factor error event into an analytics tag when the event's error type appears in
 * TagDictionary, and returns null for any other error. The matching status string from the map is
 * placed into the tag's context under PageErrorKey. Both the tag name and that context value are
 * prefixed with the configured BaseTag.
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
    public class GenerateFactorErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<GenerateFactorErrorEvent>
    {
        /// <summary>
        /// Supplies BaseTag, which prefixes both the tag name and the formatted context value.
        /// </summary>
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Constructs a <see cref="GenerateFactorErrorAnalyticsInterpreter"/>.
        /// </summary>
        public GenerateFactorErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            // The configuration is not null-checked here, so a null one fails only later, when an
            // error with a listed type is interpreted and BaseTag is read.
            _analyticsConfiguration = analyticsConfiguration;
        }

        /// <summary>
        /// <see cref="BaseAnalyticsInterpreter{TEventType}.InterpretEvent(TEventType)"/>
        ///</summary>
        protected override AnalyticsTag InterpretEvent(GenerateFactorErrorEvent toInterpret)
        {
            // Stays null when the error type is not listed.
            AnalyticsTag analyticsTag = null;

            // The error is matched by its exact runtime type, so subclasses go untracked; a null
            // Error throws.
            if (TagDictionary.TryGetValue(toInterpret.Error.GetType(), out var errorStatus))
            {
                // For example, a ConnectionError maps to NoConnectionError. The context value is
                // then BaseTag, a pipe, and GenerateFactorErrorTagFormat with NoConnectionError
                // substituted into its placeholder.
                analyticsTag = new AnalyticsTag
                {
                    Name = $"{_analyticsConfiguration.BaseTag}|{GenerateFactorErrorTagName}",
                    Context = new Dictionary<string, object>
                    {
                        { PageErrorKey, string.Format($"{_analyticsConfiguration.BaseTag}|{GenerateFactorErrorTagFormat}", errorStatus) }
                    }
                };
            }

            // Callers receive either a fully built tag or null, never a partial tag.
            return analyticsTag;
        }

        /// <summary>
        /// Only the error types listed here are reported; any other error returns null.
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
