/*
 * Maps a self-registration failure to an analytics error tag. The event's SelfRegistrationError is
 * looked up in a static table of service tags. A hit produces the self-registration error tag name
 * with the service tag formatted into a page-error context value; a miss produces null.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.User;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class SelfRegistrationErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<SelfRegistrationErrorEvent>
    {

        /// <summary>
        /// A static table shared by all instances. None is mapped too, to UnknownError, so an event
        /// carrying None still yields a tag rather than null, while values missing here produce no
        /// tag.
        /// </summary>
        private static readonly IDictionary<Models.User.SelfRegistrationError, string> TagDictionary = new Dictionary<Models.User.SelfRegistrationError, string>
        {
            { Models.User.SelfRegistrationError.AccountAlreadyExists, ServiceTags.AccountExists },
            { Models.User.SelfRegistrationError.AccountLocked, ServiceTags.AccountLocked },
            { Models.User.SelfRegistrationError.InvalidActivationCode, ServiceTags.InvalidCode },
            { Models.User.SelfRegistrationError.InvalidEmail, ServiceTags.InvalidEmail },
            { Models.User.SelfRegistrationError.InvalidPassword, ServiceTags.PasswordPolicyNotMet },
            { Models.User.SelfRegistrationError.None, ServiceTags.UnknownError },
            { Models.User.SelfRegistrationError.ValidationFailed, ServiceTags.ValidationFailed },
            { Models.User.SelfRegistrationError.EmailTaken, ServiceTags.EmailTaken },
            { Models.User.SelfRegistrationError.EmailInvalid, ServiceTags.EmailInvalid },
            { Models.User.SelfRegistrationError.PolicySuppressed, ServiceTags.PolicySuppressed },
            { Models.User.SelfRegistrationError.PolicyNotFound, ServiceTags.PolicyNotFound },
            { Models.User.SelfRegistrationError.PolicyRegisteredUser, ServiceTags.PolicyRegisteredUser },
            { Models.User.SelfRegistrationError.CodeLocked, ServiceTags.CodeLocked },
            { Models.User.SelfRegistrationError.InvalidServerResponse, ServiceTags.InvalidServerResponse },
            { Models.User.SelfRegistrationError.ParseError, ServiceTags.ParserError },
            { Models.User.SelfRegistrationError.ConnectionTimeout, ServiceTags.Timeout },
            { Models.User.SelfRegistrationError.UnknownConnectionError, ServiceTags.UnknownConnectionError },
            { Models.User.SelfRegistrationError.NoNetwork, ServiceTags.NoNetwork },
            { Models.User.SelfRegistrationError.CustomerInvalidDetails, ServiceTags.CustomerInvalidDetails },
            { Models.User.SelfRegistrationError.CustomerPostcodeInvalidDetails, ServiceTags.CustomerInvalidPostcode }
        };


        /// <summary>
        /// Supplies BaseTag, which prefixes both the tag name and the formatted context value.
        /// </summary>
        private readonly AnalyticsConfiguration _analyticsConfiguration;
        public SelfRegistrationErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        protected override AnalyticsTag InterpretEvent(SelfRegistrationErrorEvent toInterpret)
        {
            AnalyticsTag errorToLog = null;

            string loginError = null;
            // The lookup result is copied into loginError only on a hit. For an unmapped error
            // loginError stays null, and the null check below decides whether any tag is built.
            if (TagDictionary.TryGetValue(toInterpret.Error, out var errorTag))
            {
                loginError = errorTag;
            }

            if (loginError != null)
            {
                // The tag name is fixed for every registration error, and the cause lives in
                // PageErrorKey. For example, InvalidPassword maps to PasswordPolicyNotMet, which
                // is substituted into BaseTag|SelfRegistrationErrorTagFormat.
                errorToLog = new AnalyticsTag
                {
                    Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.SelfRegistrationErrorTagName}",
                    Context = new Dictionary<string, object>()
                    {
                        [ContextKeys.PageErrorKey] = string.Format($"{_analyticsConfiguration.BaseTag}|{ServiceTags.SelfRegistrationErrorTagFormat}", loginError),
                    }
                };
            }

            // Null when the error had no table entry.
            return errorToLog;
        }
    }
}
