/*
 * Maps a customer-retrieval error event to an error tag whose context records which failure
 * occurred. The event's ErrorStatus is looked up in TagDictionary. A status with an entry yields a
 * tag named "BaseTag|CustomerErrorTagName"; a status without one yields null, so nothing is
 * tagged.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ContextKeys;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ServiceTags;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    /// <summary>
    /// <see cref="BaseAnalyticsInterpreter{TEventType}"/>
    /// </summary>
    public class CustomerRetrievalErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<CustomerRetrievalErrorEvent>
    {
        /// <summary>
        /// Source of BaseTag, which is used both as the tag-name prefix and inside the page-error
        /// context value.
        /// </summary>
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Constructs a <see cref="CustomerRetrievalErrorAnalyticsInterpreter"/>.
        /// </summary>
        public CustomerRetrievalErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        /// <summary>
        /// <see cref="BaseAnalyticsInterpreter{TEventType}.InterpretEvent(TEventType)"/>
        /// </summary>
        protected override AnalyticsTag InterpretEvent(CustomerRetrievalErrorEvent toInterpret)
        {
            AnalyticsTag analyticsTag = null;
            string errorStatus = null;

            // Only the eight statuses listed in TagDictionary have a tag text; any other
            // ErrorStatus leaves errorStatus null.
            if (TagDictionary.TryGetValue(toInterpret.ErrorStatus, out var mappedErrorStatus))
            {
                errorStatus = mappedErrorStatus;
            }

            if (errorStatus != null)
            {
                // The PageErrorKey value joins BaseTag, "|" and CustomerErrorTagFormat into one
                // format string, then inserts the mapped text. Because BaseTag becomes part of the
                // format string itself, any brace in it is read as a format item.
                analyticsTag = new AnalyticsTag
                {
                    Name = $"{_analyticsConfiguration.BaseTag}|{CustomerErrorTagName}",
                    Context = new Dictionary<string, object>
                    {
                        { PageErrorKey, string.Format(_analyticsConfiguration.BaseTag + "|" + CustomerErrorTagFormat, errorStatus) }
                    }
                };
            }

            return analyticsTag;
        }

        // Static
        private static readonly IDictionary<ErrorStatus, string> TagDictionary = new Dictionary<ErrorStatus, string>
        {
            { ErrorStatus.ErrorGeneralFailure, GeneralFailure },
            { ErrorStatus.NoNetwork, NoNetwork },
            { ErrorStatus.ErrorInvalidServerResponse, InvalidServerResponse },
            { ErrorStatus.ErrorTimeout, Timeout },
            { ErrorStatus.ErrorDeceasedCustomer, DeceasedCustomer },
            { ErrorStatus.ErrorParser, ParserError },
            { ErrorStatus.UnknownConnectionError, UnknownConnectionFailure },
            { ErrorStatus.ErrorGuestUser, GuestUser }
        };
    }
}
