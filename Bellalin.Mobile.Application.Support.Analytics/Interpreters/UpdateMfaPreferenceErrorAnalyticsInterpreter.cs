/*
 * Turns an MFA-preference update error into a tag. The runtime type of the event's error selects
 * the error text, and that text is placed into a BaseTag-prefixed format under the page-error key.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Results.Errors;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class UpdateMfaPreferenceErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<UpdateMfaPreferenceErrorEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Keys are exact runtime types. A subclass of one of these error types finds no entry and
        /// gets no tag.
        /// </summary>
        private static readonly IDictionary<Type, string> TagDictionary = new Dictionary<Type, string>
        {
            {typeof(AuthenticationError), ServiceTags.AuthenticationError},
            {typeof(ConnectionError), ServiceTags.NoConnectionError},
            {typeof(DeceasedCustomerError), ServiceTags.DeceasedCustomer},
            {typeof(NoResultError), ServiceTags.NoResults},
            {typeof(ServerError), ServiceTags.ServerError},
            {typeof(ServerUnderMaintenanceError), ServiceTags.ServerUnderMaintenance},
            {typeof(UnknownError), ServiceTags.UnknownError}
        };

        public UpdateMfaPreferenceErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        protected override AnalyticsTag InterpretEvent(UpdateMfaPreferenceErrorEvent toInterpret)
        {
            AnalyticsTag analyticsTag = null;

            // A null Error throws here at GetType.
            if (TagDictionary.TryGetValue(toInterpret.Error.GetType(), out var error))
            {
                analyticsTag = new AnalyticsTag
                {
                    Name = _analyticsConfiguration.BaseTag + "|" + ServiceTags.UpdateMfaPreferenceErrorTagName,
                    Context = new Dictionary<string, object>
                        {{ContextKeys.PageErrorKey, string.Format(_analyticsConfiguration.BaseTag + "|" + ServiceTags.UpdateMfaPreferenceErrorTagFormat, error)}}
                };
            }

            // Null when the error's type is not mapped.
            return analyticsTag;
        }
    }
}
