/*
 * Turns a fast-track registration-code validation error event into an error tag named
 * "BaseTag|ValidateRegistrationCodeErrorTagName". The generic argument fixes the handled event
 * type as FastTrackValidationErrorEvent. The event's ValidationStatus is looked up in
 * TagDictionary, and the mapped text is written under PageErrorKey. A status with no entry gives
 * null, so nothing is tagged.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.User;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ContextKeys;
using static Bellalin.Mobile.Application.Support.Analytics.TagResources.ServiceTags;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    /// <summary>
    /// <see cref="BaseAnalyticsInterpreter{TEventType}"/>
    /// </summary>
    public class FastTrackRegistrationErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<FastTrackValidationErrorEvent>
    {
        /// <summary>
        /// Supplies BaseTag for the tag name and for the page-error value.
        /// </summary>
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Constructs a <see cref="FastTrackRegistrationErrorAnalyticsInterpreter"/>.
        /// </summary>
        public FastTrackRegistrationErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        /// <summary>
        /// <see cref="BaseAnalyticsInterpreter{TEventType}.InterpretEvent(TEventType)"/>
        ///</summary>
        protected override AnalyticsTag InterpretEvent(FastTrackValidationErrorEvent toInterpret)
        {
            AnalyticsTag analyticsTag = null;

            // Eleven statuses are mapped, ranging from network and server failures to code states
            // such as expired, used or locked. Any other ValidationStatus skips the tag.
            if (TagDictionary.TryGetValue(toInterpret.ValidationStatus, out var errorStatus))
            {
                // The context value comes from string.Format applied to BaseTag + "|" +
                // ValidateRegistrationCodeErrorTagFormat, with the mapped text as the argument. A
                // brace inside BaseTag would therefore be read as part of the format.
                analyticsTag = new AnalyticsTag
                {
                    Name = $"{_analyticsConfiguration.BaseTag}|{ValidateRegistrationCodeErrorTagName}",
                    Context = new Dictionary<string, object>
                    {
                        { PageErrorKey, string.Format(_analyticsConfiguration.BaseTag + "|" + ValidateRegistrationCodeErrorTagFormat, errorStatus) }
                    }
                };
            }

            return analyticsTag;
        }

        // Static
        private static readonly IDictionary<UserRegistrationCodeValidationStatus, string> TagDictionary = new Dictionary<UserRegistrationCodeValidationStatus, string>
        {
            { UserRegistrationCodeValidationStatus.NoNetwork, NoNetwork },
            { UserRegistrationCodeValidationStatus.ConnectionFailure, UnknownConnectionError },
            { UserRegistrationCodeValidationStatus.InvalidServerResponse, InvalidServerResponse },
            { UserRegistrationCodeValidationStatus.ParseError, ParseError },
            { UserRegistrationCodeValidationStatus.TimedOut, Timeout },
            { UserRegistrationCodeValidationStatus.UnknownError, UnknownError },
            { UserRegistrationCodeValidationStatus.CodeExpiredError, CodeExpired },
            { UserRegistrationCodeValidationStatus.InvalidCode, InvalidCode },
            { UserRegistrationCodeValidationStatus.CodeUsedError, CodeUsed },
            { UserRegistrationCodeValidationStatus.CodeLockedError, CodeLocked },
            { UserRegistrationCodeValidationStatus.AnonymousLockDetected, PortcullisDetected },
        };
    }
}
