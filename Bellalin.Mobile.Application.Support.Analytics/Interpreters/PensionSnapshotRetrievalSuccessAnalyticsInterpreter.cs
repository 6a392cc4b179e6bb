/*
 * Emits the pension snapshot success tag for every retrieval success event, with no context. The
 * tag is the configured base tag joined to PensionSnapshotSuccessTagName by a pipe.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class PensionSnapshotRetrievalSuccessAnalyticsInterpreter :  BaseAnalyticsInterpreter<PensionSnapshotRetrievalSuccessEvent>
    {

        private readonly AnalyticsConfiguration _analyticsConfiguration;
        public PensionSnapshotRetrievalSuccessAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration) => _analyticsConfiguration = analyticsConfiguration;

        /// <summary>
        /// This is the same tag name the error interpreter emits for its success-like statuses, so
        /// both paths report identically.
        /// </summary>
        protected override AnalyticsTag InterpretEvent(PensionSnapshotRetrievalSuccessEvent toInterpret)
        {
            return new AnalyticsTag
            {
                Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.PensionSnapshotSuccessTagName}"
            };
        }
    }
}
