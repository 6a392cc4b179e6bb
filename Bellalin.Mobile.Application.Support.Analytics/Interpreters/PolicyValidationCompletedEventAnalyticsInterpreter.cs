/*
 * Logs the self-registration policy validation success tag when validation completes with a
 * Success status; every other status yields null.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class PolicyValidationCompletedEventAnalyticsInterpreter : BaseAnalyticsInterpreter<PolicyValidationCompletedEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;
        public PolicyValidationCompletedEventAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration) => _analyticsConfiguration = analyticsConfiguration;

        protected override AnalyticsTag InterpretEvent(PolicyValidationCompletedEvent toInterpret)
        {
            AnalyticsTag tagToLog = null;

            // Any status other than PolicyValidationStatus.Success skips tag creation, so tagToLog
            // stays null and the method returns null. No failure tag is produced here.
            if (toInterpret.Status == PolicyValidationStatus.Success)
            {
                // The tag carries a name only, with no context.
                tagToLog = new AnalyticsTag
                {
                    Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.SelfRegistrationPolicyValidationSuccessTagName}"
                };
            }

            return tagToLog;
        }
    }
}
