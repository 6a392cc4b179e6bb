/*
 * Emits the fixed tag "BaseTag|ValidateRegistrationCodeSuccessTagName" for every fast-track
 * validation success event. The event's contents are not read, and the tag carries no context.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ServiceTags;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    /// <summary>
    /// <see cref="BaseAnalyticsInterpreter{TEventType}"/>
    /// </summary>
    public class FastTrackValidationSuccessAnalyticsInterpreter : BaseAnalyticsInterpreter<FastTrackValidationSuccessEvent>
    {
        /// <summary>
        /// Only BaseTag is read from it, and that happens on each interpretation rather than being
        /// captured in the constructor.
        /// </summary>
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Constructs a <see cref="FastTrackValidationSuccessAnalyticsInterpreter"/>.
        /// </summary>
        public FastTrackValidationSuccessAnalyticsInterpreter(
            AnalyticsConfiguration analyticsConfiguration) => _analyticsConfiguration = analyticsConfiguration;

        /// <summary>
        /// <see cref="BaseAnalyticsInterpreter{TEventType}.InterpretEvent(TEventType)"/>
        /// </summary>
        protected override AnalyticsTag InterpretEvent(FastTrackValidationSuccessEvent toInterpret) =>
            new AnalyticsTag
            {
                Name = $"{_analyticsConfiguration.BaseTag}|{ValidateRegistrationCodeSuccessTagName}"
            };
    }
}
