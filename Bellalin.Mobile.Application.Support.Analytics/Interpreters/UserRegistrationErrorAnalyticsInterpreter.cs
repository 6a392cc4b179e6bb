/*
 * Turns a user-registration error into a tag. The event's error enum value is mapped to text,
 * which is then placed into a BaseTag-prefixed registration-error format under the page-error key.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.User;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class UserRegistrationErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<UserRegistrationErrorEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        /// <summary>
        /// Twelve error values are mapped. Any other enum value yields no tag.
        /// </summary>
        private static readonly IDictionary<UserRegistrationError, string> TagDictionary = new Dictionary<UserRegistrationError, string>
        {
            {UserRegistrationError.AccountExists, ServiceTags.AccountExists},
            {UserRegistrationError.AccountLocked, ServiceTags.AccountLocked},
            {UserRegistrationError.InvalidCode, ServiceTags.InvalidCode},
            {UserRegistrationError.InvalidEmail, ServiceTags.InvalidEmail},
            {UserRegistrationError.InvalidServerResponse, ServiceTags.InvalidServerResponse},
            {UserRegistrationError.NoNetwork, ServiceTags.NoNetwork},
            {UserRegistrationError.PasswordPolicyNotMet, ServiceTags.PasswordPolicyNotMet},
            {UserRegistrationError.ParserError, ServiceTags.ParserError},
            {UserRegistrationError.Timeout, ServiceTags.Timeout},
            {UserRegistrationError.UnknownEventBusError, ServiceTags.UnknownConnectionError},
            {UserRegistrationError.Unknown, ServiceTags.UnknownError},
            {UserRegistrationError.ValidationFailed, ServiceTags.ValidationFailed}
        };

        public UserRegistrationErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        protected override AnalyticsTag InterpretEvent(UserRegistrationErrorEvent toInterpret)
        {
            AnalyticsTag analyticsTag = null;
            // The result of TryGetValue is ignored. On a miss, the out string is its default,
            // null, and the check below depends on that.
            TagDictionary.TryGetValue(toInterpret.Error, out var error);

            // Catches both an unmapped error and a mapped entry whose text is null. In either case
            // the method returns null.
            if (error != null)
            {
                analyticsTag = new AnalyticsTag
                {
                    Name = _analyticsConfiguration.BaseTag + "|" + ServiceTags.RegistrationErrorTag,
                    Context = new Dictionary<string, object>
                        {{ContextKeys.PageErrorKey, string.Format(_analyticsConfiguration.BaseTag + "|" + ServiceTags.RegistrationErrorTagFormat, error)}}
                };
            }

            return analyticsTag;
        }
    }
}
