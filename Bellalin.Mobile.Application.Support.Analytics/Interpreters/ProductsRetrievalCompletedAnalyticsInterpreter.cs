/*
 * Emits the customer success tag for every completed products retrieval. The tag is the base tag
 * joined to CustomerSuccessTagName by a pipe.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class ProductsRetrievalCompletedAnalyticsInterpreter : BaseAnalyticsInterpreter<ProductsRetrievalCompletedEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;
        public ProductsRetrievalCompletedAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        /// <summary>
        /// The event's fields are never read, so every completion logs the same name with no
        /// context.
        /// </summary>
        protected override AnalyticsTag InterpretEvent(ProductsRetrievalCompletedEvent toInterpret)
        {
            return new AnalyticsTag
            {
                Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.CustomerSuccessTagName}",
            };
        }
    }
}
