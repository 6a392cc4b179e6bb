/*
 * Produces a name-only tag for an MFA-preference update success: BaseTag, a pipe, then the success
 * tag name. It has no context, and InterpretEvent does not read the event's contents.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class UpdateMfaPreferenceSuccessAnalyticsInterpreter : BaseAnalyticsInterpreter<UpdateMfaPreferenceSuccessEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        public UpdateMfaPreferenceSuccessAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration) => _analyticsConfiguration = analyticsConfiguration;

        protected override AnalyticsTag InterpretEvent(UpdateMfaPreferenceSuccessEvent toInterpret) => new AnalyticsTag
        {
            Name = _analyticsConfiguration.BaseTag + "|" + ServiceTags.UpdateMfaPreferenceSuccessTagName
        };
    }
}
