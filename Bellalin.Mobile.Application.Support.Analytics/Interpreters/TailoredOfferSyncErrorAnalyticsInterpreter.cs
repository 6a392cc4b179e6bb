/*
 * Turns a tailored-offer sync error into a tag. It looks up the event's error value in a static
 * map and puts the mapped text into a format prefixed with BaseTag.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class TailoredOfferSyncErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<TailoredOfferSyncErrorEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Holds four error values. Any other value finds no entry and yields no tag.
        /// </summary>
        private static readonly IDictionary<TailoredOfferSyncError, string> TagDictionary = new Dictionary<TailoredOfferSyncError, string>
        {
            {TailoredOfferSyncError.NoConnection, ServiceTags.NoConnectionError},
            {TailoredOfferSyncError.ServerError, ServiceTags.ServerError},
            {TailoredOfferSyncError.Timeout, ServiceTags.Timeout},
            {TailoredOfferSyncError.Unknown, ServiceTags.Unknown}
        };

        public TailoredOfferSyncErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        protected override AnalyticsTag InterpretEvent(TailoredOfferSyncErrorEvent toInterpret)
        {
            AnalyticsTag analyticsTag = null;
            // The format gets the BaseTag and pipe prefix first, then string.Format substitutes
            // the mapped error text into it. For example, with BaseTag "app" the context value
            // starts "app|".
            var errorFormat = _analyticsConfiguration.BaseTag + "|" + ServiceTags.RecommendationsErrorTagFormat;
                
            if (TagDictionary.TryGetValue(toInterpret.Error, out var error))
            {
                analyticsTag = new AnalyticsTag
                {
                    Name = _analyticsConfiguration.BaseTag + "|" + ServiceTags.RecommendationsErrorTagName,
                    Context = new Dictionary<string, object> {{ContextKeys.PageErrorKey, string.Format(errorFormat, error)}}
                };
            }

            // Still null when the error is not in the map.
            return analyticsTag;
        }
    }
}
