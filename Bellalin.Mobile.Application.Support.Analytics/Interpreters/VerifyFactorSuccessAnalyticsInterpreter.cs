/*
 * Produces a name-only tag, BaseTag and a pipe followed by the verify-factor success name. It does
 * not read the event.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class VerifyFactorSuccessAnalyticsInterpreter : BaseAnalyticsInterpreter<VerifyFactorSuccessEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        public VerifyFactorSuccessAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration) => _analyticsConfiguration = analyticsConfiguration;

        protected override AnalyticsTag InterpretEvent(VerifyFactorSuccessEvent toInterpret) => new AnalyticsTag
        {
            Name = _analyticsConfiguration.BaseTag + "|" + ServiceTags.VerifyFactorSuccessTagName
        };
    }
}
