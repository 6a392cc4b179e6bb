/*
 * Tags a completed guest-user validation with a name-only tag, BaseTag, a pipe and the validation
 * success name, but only when the status is Success.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class ValidateGuestUserCompletedAnalyticsInterpreter : BaseAnalyticsInterpreter<ValidateGuestUserCompletedEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        public ValidateGuestUserCompletedAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration) => _analyticsConfiguration = analyticsConfiguration;

        protected override AnalyticsTag InterpretEvent(ValidateGuestUserCompletedEvent toInterpret)
        {
            AnalyticsTag analyticsTag = null;

            // Any other status returns null, so this interpreter never produces a tag for a failed
            // validation.
            if (toInterpret.Status == RegistrationStatus.Success)
            {
                analyticsTag = new AnalyticsTag
                {
                    Name = _analyticsConfiguration.BaseTag + "|" + ServiceTags.GuestUserRegistrationValidationSuccessTagName
                };
            }
            return analyticsTag;
        }
    }
}
