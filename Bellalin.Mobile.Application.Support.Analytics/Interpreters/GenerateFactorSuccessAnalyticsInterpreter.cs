/*
 * Emits the fixed tag "BaseTag|GenerateFactorSuccessTagName" for every factor-generation success
 * event. It does not read the event, add context or set a tag type.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ServiceTags;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    /// <summary>
    /// <see cref="BaseAnalyticsInterpreter{TEventType}"/>
    /// </summary>
    public class GenerateFactorSuccessAnalyticsInterpreter : BaseAnalyticsInterpreter<GenerateFactorSuccessEvent>
    {
        /// <summary>
        /// Holds the configuration whose BaseTag prefixes the tag name; the prefix is read on each
        /// interpretation rather than captured here.
        /// </summary>
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Constructs a <see cref="GenerateFactorSuccessAnalyticsInterpreter"/>.
        /// </summary>
        public GenerateFactorSuccessAnalyticsInterpreter(
            AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        /// <summary>
        /// <see cref="BaseAnalyticsInterpreter{TEventType}.InterpretEvent(TEventType)"/>
        /// </summary>
        protected override AnalyticsTag InterpretEvent(GenerateFactorSuccessEvent toInterpret) =>
            new AnalyticsTag
            {
                Name = $"{_analyticsConfiguration.BaseTag}|{GenerateFactorSuccessTagName}"
            };
    }
}
