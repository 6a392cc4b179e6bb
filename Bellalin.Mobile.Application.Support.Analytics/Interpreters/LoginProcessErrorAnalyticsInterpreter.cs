/*
 * Maps a login failure to an analytics error tag. The event's error is turned into a short service
 * tag, which is then formatted into a page-error context value beside a fixed login-error tag
 * name. UnknownOAuthUser is resolved by authentication method before the table is consulted, and
 * every other error goes through the table. Errors with no mapped tag produce null instead of a
 * tag.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Login;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class LoginProcessErrorAnalyticsInterpreter : BaseAnalyticsInterpreter<LoginProcessErrorEvent>
    {
        /// <summary>
        /// A static table shared by all instances. Any LoginProcessError value without an entry
        /// here yields no tag.
        /// </summary>
        private static readonly IDictionary<LoginProcessError, string> TagDictionary = new Dictionary<LoginProcessError, string>
        {
            { LoginProcessError.AccountLocked, ServiceTags.AccountLocked },
            { LoginProcessError.AccountLockedByAgent, ServiceTags.AccountLockedByAgent },
            { LoginProcessError.ConnectionFailure, ServiceTags.UnknownConnectionFailure },
            { LoginProcessError.DeviceOffline, ServiceTags.NoNetwork },
            { LoginProcessError.InvalidCredentials, ServiceTags.InvalidCredentials },
            { LoginProcessError.InvalidBiometricCredentials, ServiceTags.InvalidCredentialsBiometrics },
            { LoginProcessError.InvalidTempPassword, ServiceTags.TemporaryPassword },
            { LoginProcessError.TempPasswordExpired, ServiceTags.ExpiredTemporaryPassword },
            { LoginProcessError.Timeout, ServiceTags.Timeout },
            { LoginProcessError.AccountDisabled, ServiceTags.InactiveAccount },
            { LoginProcessError.UserCancelledBiometricLogin, ServiceTags.UserCancelledBiometric },
            { LoginProcessError.BiometricsLocked, ServiceTags.BiometricsLocked },
            { LoginProcessError.AccountUnverified, ServiceTags.UnverifiedUser },
            { LoginProcessError.UnknownFailure, ServiceTags.GeneralFailure },
            { LoginProcessError.Unknown, ServiceTags.Unknown },
            { LoginProcessError.UnexpectedResponse, ServiceTags.InvalidServerResponse },
            { LoginProcessError.ParseError, ServiceTags.ParseError },
            { LoginProcessError.PortcullisFailure, ServiceTags.PortcullisDetected },
            { LoginProcessError.UnknownOAuthUser, ServiceTags.UnknownOAuthUser}
        };

        private readonly AnalyticsConfiguration _analyticsConfiguration;
        public LoginProcessErrorAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsConfiguration = analyticsConfiguration;
        }

        protected override AnalyticsTag InterpretEvent(LoginProcessErrorEvent toInterpret)
        {
            AnalyticsTag errorToLog = null;

            string errorTag;
            // This check runs first, so the table entry for UnknownOAuthUser is bypassed. A
            // biometric attempt logs UnknownOAuthUser, and any other method logs
            // InvalidCredentials.
            if (toInterpret.Error == LoginProcessError.UnknownOAuthUser)
            {
                errorTag = toInterpret.AuthenticationMethod == AuthenticationMethod.Biometric ? ServiceTags.UnknownOAuthUser : ServiceTags.InvalidCredentials;
            }
            else
            {
                // TryGetValue leaves errorTag null for an unmapped error, and the null check below
                // turns that into a null result. Its boolean return is not needed.
                TagDictionary.TryGetValue(toInterpret.Error, out errorTag);
            }


            if (errorTag != null)
            {
                // The name is the same for every login error, and the specific cause travels only
                // in the PageErrorKey context. For example, DeviceOffline becomes NoNetwork, which
                // is substituted into BaseTag|LoginErrorTagFormat.
                errorToLog = new AnalyticsTag
                {
                    Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.LoginErrorTag}",
                    Context = new Dictionary<string, object>()
                    {
                        [ContextKeys.PageErrorKey] = string.Format($"{_analyticsConfiguration.BaseTag}|{ServiceTags.LoginErrorTagFormat}", errorTag),
                    }
                };
            }

            return errorToLog;
        }
    }
}
