/*
 * Registers the authentication behaviors, the login error converter and the photo verification
 * behavior with the container. Every registration except PhotoVerificationBehavior uses
 * RegisterType. The injection configuration argument is not used.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Behaviors.Authentication.Login.Converter;
using Bellalin.Mobile.Behaviors.Authentication.Recovery;
using Bellalin.Mobile.Behaviors.Authentication.Registration;
using Bellalin.Mobile.Behaviors.Authentication.TrustDevice;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Behaviors.Authentication.WebJourney;

namespace Bellalin.Mobile.Behaviors.Authentication.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IOAuthAccountBehavior, OAuthAccountBehavior>();
            container.RegisterType<IOAuthTokenBehavior, OAuthTokenBehavior>();
            container.RegisterType<IUserRegistrationBehavior, UserRegistrationBehavior>();
            container.RegisterType<ISelfRegistrationBehavior, SelfRegistrationBehavior>();
            container.RegisterType<IWebJourneyBehavior, WebJourneyBehavior>();
            container.RegisterType<ILoginProcessErrorConverter, LoginProcessErrorConverter>();
            container.RegisterType<IWebDeepLinkJourneyBehavior, WebDeepLinkJourneyBehavior>();
            container.RegisterType<IForgottenUsernameBehavior, ForgottenUsernameBehavior>();
            container.RegisterType<IPasswordRecoveryBehavior, PasswordRecoveryBehavior>();
            container.RegisterType<IPasswordRecoveryEventBehavior, PasswordRecoveryEventBehavior>();
            container.RegisterType<IMfaBehavior, MfaBehavior>();
            container.RegisterType<ITrustedDeviceBehavior, TrustedDeviceBehavior>();
            // Unlike the registrations above, this one goes through LazyRegisterInstance, the same
            // call the other behavior modules use.
            container.LazyRegisterInstance<IPhotoVerificationBehavior, PhotoVerificationBehavior>();
        }
    }
}
