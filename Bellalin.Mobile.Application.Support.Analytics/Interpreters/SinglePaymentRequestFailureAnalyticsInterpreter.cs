/*
 * Maps a single payment request failure to an analytics error tag, using the runtime type of the
 * event's error object. The type is looked up in a static table of service tags. A hit produces
 * the single-payment error tag with the service tag formatted into a page-error context value, and
 * a miss produces null.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class SinglePaymentRequestFailureAnalyticsInterpreter : BaseAnalyticsInterpreter<SinglePaymentRequestFailureEvent>
    {
        /// <summary>
        /// Keyed by exact Type, so a lookup matches only these concrete classes. An error whose
        /// runtime type derives from one of them, or any other error type, finds no entry.
        /// </summary>
        private static readonly
            IDictionary<Type, string>
                TagDictionary = new Dictionary<Type, string>
                {
                    {
                        typeof(Models.Results.Errors.AuthenticationError), ServiceTags
                                                                                .AuthenticationError
                    },
                    {
                        typeof(Models.Results.Errors.ConnectionError), ServiceTags
                                                                            .UnknownConnectionError
                    },
                    { typeof(Models.Results.Errors.NoResultError), ServiceTags.NoResults },
                    {
                        typeof(Models.Results.Errors.ServerError), ServiceTags
                                                                        .InvalidServerResponse
                    },
                    {
                        typeof(Models.Results.Errors.DeceasedCustomerError), ServiceTags
                                                                                  .DeceasedCustomer
                    },
                    {
                        typeof(Models.Results.Errors.ServerUnderMaintenanceError),
                        ServiceTags.ServerUnderMaintenance
                    },
                    { typeof(Models.Results.Errors.UnknownError), ServiceTags.UnknownError }
                };

        private readonly AnalyticsConfiguration _analyticsConfiguration;
        public SinglePaymentRequestFailureAnalyticsInterpreter(
            AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        protected override AnalyticsTag InterpretEvent(SinglePaymentRequestFailureEvent toInterpret)
        {
            AnalyticsTag errorToLog = null;

            string singlePaymentError = null;
            // GetType() is called on Error, so Error must be non-null. The runtime type is what
            // gets matched, not the declared type.
            if (TagDictionary.TryGetValue(toInterpret.Error.GetType(), out string errorTag))
            {
                singlePaymentError = errorTag;
            }

            if (singlePaymentError != null)
            {
                // For example, a ConnectionError maps to UnknownConnectionError, substituted into
                // BaseTag|SinglePaymentErrorTagFormat under PageErrorKey. The tag name stays
                // BaseTag|SinglePaymentErrorTagName for every error.
                errorToLog = new AnalyticsTag
                {
                    Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.SinglePaymentErrorTagName}",
                    Context = new Dictionary<string, object>
                    {
                        [ContextKeys.PageErrorKey] = string.Format($"{_analyticsConfiguration.BaseTag}|{ServiceTags.SinglePaymentErrorTagFormat}", singlePaymentError)
                    }
                };
            }

            // Null when the error's type is not in the table.
            return errorToLog;
        }
    }
}
