/*
 * Turns every GetMfaPreferenceSuccessEvent into a fixed analytics tag with no context. Its name is
 * the configured base tag and the MFA preference success tag, joined by a pipe.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class GetMfaPreferenceSuccessAnalyticsInterpreter :  BaseAnalyticsInterpreter<GetMfaPreferenceSuccessEvent>
    {

        private readonly AnalyticsConfiguration _analyticsConfiguration;
        public GetMfaPreferenceSuccessAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        /// <summary>
        /// The event's contents are never read, so each event of this type gives the same tag.
        /// </summary>
        protected override AnalyticsTag InterpretEvent(GetMfaPreferenceSuccessEvent toInterpret)
        {
            return new AnalyticsTag
            {
                Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.GetMfaPreferenceSuccessTagName}"
            };
        }
    }
}
