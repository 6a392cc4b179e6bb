/*
 * Turns a verify-factor error into a tag. The runtime type of the event's error is looked up in a
 * static map, and the text is placed into a BaseTag-prefixed format under the page-error key.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Results.Errors;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class VerifyFactorErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<VerifyFactorErrorEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Keys are exact runtime types, so an error of an unlisted type or of a subclass gets no
        /// tag.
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

        public VerifyFactorErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        protected override AnalyticsTag InterpretEvent(VerifyFactorErrorEvent toInterpret)
        {
            AnalyticsTag analyticsTag = null;

            // GetType throws on a null Error, and a miss returns null from the method.
            if (TagDictionary.TryGetValue(toInterpret.Error.GetType(), out var error))
            {
                analyticsTag = new AnalyticsTag
                {
                    Name = _analyticsConfiguration.BaseTag + "|" + ServiceTags.VerifyFactorErrorTagName,
                    Context = new Dictionary<string, object>
                        {{ContextKeys.PageErrorKey, string.Format(_analyticsConfiguration.BaseTag + "|" + ServiceTags.VerifyFactorErrorTagFormat, error)}}
                };
            }

            return analyticsTag;
        }
    }
}
