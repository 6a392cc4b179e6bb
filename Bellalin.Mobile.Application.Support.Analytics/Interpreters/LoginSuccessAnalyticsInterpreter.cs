/*
 * Builds the login success tag for every LoginSuccessEvent. It adds a page-error context entry
 * only when the login was biometric and the biometrics were not updated.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Login;

namespace Bellalin.Mobile.Application.Support.Analytics.Interpreters
{
    public class LoginSuccessAnalyticsInterpreter : BaseAnalyticsInterpreter<LoginSuccessEvent>
    {
        private readonly AnalyticsConfiguration _analyticsConfiguration;
        public LoginSuccessAnalyticsInterpreter(AnalyticsConfiguration analyticsConfiguration) => _analyticsConfiguration = analyticsConfiguration;

        protected override AnalyticsTag InterpretEvent(LoginSuccessEvent toInterpret)
        {
            AnalyticsTag tag = new AnalyticsTag
            {
                Name = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.LoginSuccessTagName}"
            };

            // Both conditions must hold. A biometric login with DidUpdateBiometrics true, or any
            // non-biometric login, leaves Context unset and logs only the success tag name.
            if (toInterpret.AuthenticationMethod == AuthenticationMethod.Biometric && !toInterpret.DidUpdateBiometrics)
            {
                tag.Context = new Dictionary<string, object>()
                {
                    [ContextKeys.PageErrorKey] = $"{_analyticsConfiguration.BaseTag}|{ServiceTags.LoginBiometricErrorTagName}"
                };
            }

            return tag;
        }
    }
}
