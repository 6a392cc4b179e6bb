/*
 * Produces the tag "BaseTag|SelfRegistrationGuestCreationSuccessTagName" for a completed
 * guest-user creation event, but only when the event's registration status is Registered.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    /// <summary>
    /// <see cref="BaseAnalyticsInterpreter{TEventType}"/>
    /// </summary>
    public class CreateGuestUserCompletedAnalyticsInterpreter : BaseAnalyticsInterpreter<CreateGuestUserCompletedEvent>
    {
        /// <summary>
        /// Supplies BaseTag, which prefixes the tag name.
        /// </summary>
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Constructs a <see cref="CreateGuestUserCompletedAnalyticsInterpreter"/>.
        /// </summary>
        public CreateGuestUserCompletedAnalyticsInterpreter(
            AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        /// <summary>
        /// <see cref="BaseAnalyticsInterpreter{TEventType}.InterpretEvent(TEventType)"/>
        /// </summary>
        protected override AnalyticsTag InterpretEvent(CreateGuestUserCompletedEvent toInterpret)
        {
            AnalyticsTag analyticsTag = null;
            // Any other registration status returns null, which the base Interpret hands straight
            // back, so no tag is produced for that event.
            if (toInterpret.RegistrationStatus == Models.Authentication.RegistrationStatus.Registered)
            {
                // This tag sets only Name; Type and Context keep their defaults.
                analyticsTag = new AnalyticsTag
                {
                    Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.SelfRegistrationGuestCreationSuccessTagName}"
                };
            }

            return analyticsTag;
        }
    }
}
