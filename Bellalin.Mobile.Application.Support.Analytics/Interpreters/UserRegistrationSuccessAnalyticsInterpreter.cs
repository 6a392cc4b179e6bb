/*
 * Produces a name-only tag, BaseTag and a pipe followed by the registration success tag name,
 * without reading the event.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class UserRegistrationSuccessAnalyticsInterpreter : BaseAnalyticsInterpreter<UserRegistrationSuccessEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        public UserRegistrationSuccessAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration) => _analyticsConfiguration = analyticsConfiguration;

        protected override AnalyticsTag InterpretEvent(UserRegistrationSuccessEvent toInterpret) => new AnalyticsTag
        {
            Name = _analyticsConfiguration.BaseTag + "|" + ServiceTags.UserRegistrationSuccessTagName
        };
    }
}
