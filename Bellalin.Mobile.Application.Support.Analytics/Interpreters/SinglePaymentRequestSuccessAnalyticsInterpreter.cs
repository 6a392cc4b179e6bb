/*
 * Turns a single-payment success event into a tag whose name is BaseTag, a pipe, and the success
 * tag name. Its one context entry puts the event's policy number into the success format.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class SinglePaymentRequestSuccessAnalyticsInterpreter : BaseAnalyticsInterpreter<SinglePaymentRequestSuccessEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        public SinglePaymentRequestSuccessAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration) => _analyticsConfiguration = analyticsConfiguration;

        /// <summary>
        /// Unlike the error interpreters, the context format is not prefixed with BaseTag. With
        /// BaseTag "app", the name is "app|" followed by the tag name.
        /// </summary>
        protected override AnalyticsTag InterpretEvent(SinglePaymentRequestSuccessEvent toInterpret) => new AnalyticsTag
        {
            Name = _analyticsConfiguration.BaseTag + "|" + ServiceTags.SinglePaymentSuccessTagName,
            Context = new Dictionary<string, object> { { ContextKeys.SinglePaymentSuccessKey, string.Format(ServiceTags.SinglePaymentSuccessTagFormat, toInterpret.PolicyNumber) } }
        };
    }
}
