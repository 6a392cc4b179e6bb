/*
 * Wires the view-model resources layer into the app's dependency container: RegisterWithContainer
 * pairs each resources interface with the class that supplies its texts, such as the
 * account-locked, app-update, carousel and account help classes shown alongside. The method holds
 * no state and does nothing but call container.RegisterType once per interface, 53 times in all.
 * The concrete class behind each interface can be swapped in this single list. A resources
 * interface that is not listed here gets no pairing from this module.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.ViewModels.Resources.Authentication;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Bellalin.Mobile.ViewModels.Resources.Help;
using Bellalin.Mobile.ViewModels.Resources.Carousel;
using Bellalin.Mobile.ViewModels.Resources.Recovery;
using Bellalin.Mobile.ViewModels.Resources.Preferences;
using Bellalin.Mobile.ViewModels.Resources.Renew;
using Bellalin.Mobile.ViewModels.Resources.PasswordValidation;
using Bellalin.Mobile.ViewModels.Resources.Products;
using Bellalin.Mobile.Application.Support.Injection.Configuration;

namespace Bellalin.Mobile.ViewModels.Resources.Injection.Module
{
    public class Module :IModule
    {
        /// <summary>
        /// Takes the container by interface, so any IAppContainer implementation receives the same
        /// 53 registrations; injectionConfiguration defaults to null so callers may pass only the
        /// container.
        /// </summary>
        public void RegisterWithContainer(IAppContainer container,InjectionConfiguration injectionConfiguration = null)
        {
            //Authentication
            container.RegisterType<IBiometricsResources, BiometricsResources>();
            // Each line pairs an interface with one class. Each interface appears once in this
            // method, so a second line for the same interface would depend on how IAppContainer
            // treats repeats.
            container.RegisterType<ICreatePinResources, CreatePinResources>();
            container.RegisterType<IFutureOfYourPensionResources, FutureOfYourPensionResources>();
            container.RegisterType<IYourRetirementAgeResources, YourRetirementAgeResources>();
            container.RegisterType<IYourRetirementAgeNativeResources, YourRetirementAgeNativeResources>();
            container.RegisterType<IMoreFromYourPensionResources, MoreFromYourPensionResources>();
            container.RegisterType<IHelpPensionResources, HelpPensionResources>();
            container.RegisterType<ISinglePaymentOnlineResources, SinglePaymentOnlineResources>();
            container.RegisterType<IMakePaymentsRegularPaymentResources, MakePaymentsRegularPaymentResources>();
            container.RegisterType<IPensionDetailResources, PensionDetailResources>();
            // The Resources.Help prefix resolves through the enclosing Bellalin.Mobile.ViewModels
            // namespace to the help folder's AccountHelpResources class.
            container.RegisterType<IAccountHelpResources, Resources.Help.AccountHelpResources>();
            // CarouselResources here is the class whose button texts come from the
            // Default-prefixed carousel strings.
            container.RegisterType<ICarouselResources, Resources.Carousel.CarouselResources>();
            container.RegisterType<ILoginResources, LoginResources>();
            container.RegisterType<INoPoliciesResources, NoPoliciesResources>();
            container.RegisterType<IRegistrationResources, RegistrationResources>();
            container.RegisterType<IVerificationResources, VerificationResources>();
            container.RegisterType<ICommonCtaResources, CommonCtaResources>();
            container.RegisterType<IProgressResources, ProgressResources>();
            container.RegisterType<IValueSeparatorResources, ValueSeparatorResources>();
            container.RegisterType<IPasswordRecoveryResources, Resources.Recovery.PasswordRecoveryResources>();
            container.RegisterType<IUsernameRecoveryResources, Resources.Recovery.UsernameRecoveryResources>();
            container.RegisterType<IDpaUnlockResources, DpaUnlockResources>();
            container.RegisterType<ICreateAccountResources, CreateAccountResources>();
            container.RegisterType<IFastTrackRegistrationResources, FastTrackRegistrationResources>();
            container.RegisterType<IPaperlessPreferencesResources, Resources.Preferences.PaperlessPreferencesResources>();
            container.RegisterType<IRenewYourPolicyResources, Resources.Renew.RenewYourPolicyResources>();
            // AccountLockedResources is named without a prefix and is found through the
            // Authentication using directive.
            container.RegisterType<IAccountLockedResources, AccountLockedResources>();
            container.RegisterType<IPushOnboardingResources, PushOnboardingResources>();
            container.RegisterType<IDeviceManagementResources, DeviceManagementResources>();
            // The Authentication heading is loose: this group also pairs help, carousel, recovery,
            // preferences, renewal and pension classes.
            container.RegisterType<IBookGuidanceCallResources, Resources.Pension.BookGuidanceCallResources>();

            //Home
            container.RegisterType<ISinglePaymentInAppResources, Resources.Pension.SinglePaymentInAppResources>();
            container.RegisterType<ISinglePaymentInAppDetailResources, Resources.Pension.SinglePaymentInAppDetailResources>();
            container.RegisterType<ISinglePaymentInAppIdentityCheckResources, Resources.Pension.SinglePaymentInAppIdentityCheckResources>();
            container.RegisterType<ISinglePaymentInAppSubmitResources, Resources.Pension.SinglePaymentInAppSubmitResources>();
            container.RegisterType<ISinglePaymentInAppPayResources, Resources.Pension.SinglePaymentInAppPayResources>();
            container.RegisterType<ISinglePaymentInAppFundAllocationResources, Resources.Pension.SinglePaymentInAppFundAllocationResources>();
            container.RegisterType<ISinglePaymentInAppEditFundAllocationResources, Resources.Pension.SinglePaymentInAppEditFundAllocationResources>();
            container.RegisterType<ISinglePaymentInAppCommonResources, Resources.Pension.SinglePaymentInAppCommonResources>();
            container.RegisterType<ISinglePaymentInAppCompleteResources, Resources.Pension.SinglePaymentInAppCompleteResources>();
            container.RegisterType<ISinglePaymentMyMoneyResources, Resources.Pension.SinglePaymentMyMoneyResources>();
            container.RegisterType<IPensionTabResources, Resources.Pension.PensionTabResources>();
            container.RegisterType<IYourPaymentBreakdownResources, Resources.Pension.YourPaymentBreakdownResources>();
            container.RegisterType<ITransferPensionFundResources, Resources.Pension.TransferPensionFundResources>();
            container.RegisterType<IYourBeneficiariesResources, Resources.Pension.YourBeneficiariesResources>();
            container.RegisterType<IFundAllocationResources, Resources.Pension.FundAllocationResources>();
            // Written with the full namespace; it resolves to the same PasswordValidation class
            // that the using directive imports.
            container.RegisterType<IPasswordValidatorResources, Bellalin.Mobile.ViewModels.Resources.PasswordValidation.PasswordValidatorResources>();
            // Pairs the password reset prompt class whose four texts come from
            // AccountLockedPasswordResetPromptStringResources.
            container.RegisterType<IAccountLockedPasswordResetPromptResources, Resources.Authentication.AccountLockedPasswordResetPromptResources>();
            // Pairs the app-update-required class, which forwards its four texts in the same way.
            container.RegisterType<IAppUpdateRequiredResources, Resources.Authentication.AppUpdateRequiredResources>();
            container.RegisterType<IPrivateMedicalInsuranceResources, Resources.Products.PrivateMedicalInsuranceResources>();
            container.RegisterType<ISinglePaymentDetailsMyMoneyResources, Resources.Pension.SinglePaymentDetailsMyMoneyResources>();
            container.RegisterType<ISinglePaymentCalsaroResources, Resources.Pension.SinglePaymentCalsaroResources>();
            container.RegisterType<IChangeRetirementAgeResources, Resources.Pension.ChangeRetirementAgeResources>();

            // HelpPolicyResources is the one class taken from the
            // Bellalin.Mobile.ViewModels.Products.Help namespace rather than from a Resources
            // namespace, and it is named with that namespace in full.
            container.RegisterType<IHelpPolicyResources, Bellalin.Mobile.ViewModels.Products.Help.HelpPolicyResources >();
        }
    }
}
