/*
 * Registers the view model operations, their helpers and mappers with the app container, each as
 * an interface mapped to a concrete type. Most element section operations are registered under a
 * string name equal to their class name, because several implementations share one interface and
 * model type and only the name tells them apart. Some classes are registered under more than one
 * interface, once unnamed and once named as an element section operation.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.ViewModels.Operations.Authentication;
using Bellalin.Mobile.ViewModels.Operations.Elements;
using Bellalin.Mobile.ViewModels.Operations.Pension;
using Bellalin.Mobile.ViewModels.Operations.Quotes;
using IModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;
using Bellalin.Mobile.ViewModels.Operations.Documents;
using Bellalin.Mobile.ViewModels.Operations.Html;
using Bellalin.Mobile.ViewModels.Operations.Notifications;
using Bellalin.Mobile.ViewModels.Operations.PasswordValidation;
using Bellalin.Mobile.ViewModels.Operations.Products;
using Bellalin.Mobile.ViewModels.Operations.Recovery;

namespace Bellalin.Mobile.ViewModels.Operations.Injection.Module
{
    public class Module : IModule
    {
        /// <summary>
        /// Every call maps an interface to a concrete type. Calls that pass a string also key the
        /// mapping by that name, and nothing here checks the name against the class.
        /// </summary>
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IBiometricsEnablementOperation, BiometricsEnablementOperation>();
            // LoginOperation is registered again below as a named element section operation for
            // LoginOperationModel.
            container.RegisterType<ILoginOperation, LoginOperation>();
            container.RegisterType<IDeviceManagementOperation, DeviceManagementOperation>();
            // FastTrackRegistrationOperation and PushOnboardingOperation also get named element
            // section registrations later in this method.
            container.RegisterType<IFastTrackRegistrationOperation, FastTrackRegistrationOperation>();
            container.RegisterType<IPushOnboardingOperation, PushOnboardingOperation>();
            container.RegisterType<IFrequencyNameMapper, FrequencyNameMapper>();
            container.RegisterType<IHelpPensionOperation, HelpPensionOperation>();
            container.RegisterType<IQuoteJourneyOperation, QuoteJourneyOperation>();
            container.RegisterType<IEmbeddedHtmlOperation, EmbeddedHtmlOperation>();
            container.RegisterType<IViewDocumentPdfOperation, ViewDocumentPdfOperation>();
            container.RegisterType<IRegistrationSetUpOperation, RegistrationSetUpOperation>();
            container.RegisterType<ICreateAccountOperation, CreateAccountOperation>();
            container.RegisterType<IPasswordRecoveryResetOperation, PasswordRecoveryResetOperation>();
            container.RegisterType<IRegistrationTellUsAboutYourselfOperation, RegistrationTellUsAboutYourselfOperation>();
            // Each single payment in-app step gets its own interface, and the detail step has a
            // separate form validator; the element section entry point,
            // SinglePaymentInAppOperation, is registered further down.
            container.RegisterType<ISinglePaymentInAppDetailOperation, SinglePaymentInAppDetailOperation>();
            container.RegisterType<ISinglePaymentInAppDetailFormValidator, SinglePaymentInAppDetailFormValidator>();
            container.RegisterType<ISinglePaymentInAppIdentityCheckOperation, SinglePaymentInAppIdentityCheckOperation>();
            container.RegisterType<ISinglePaymentInAppFundAllocationOperation, SinglePaymentInAppFundAllocationOperation>();
            container.RegisterType<ISinglePaymentInAppSubmitOperation, SinglePaymentInAppSubmitOperation>();
            container.RegisterType<ISinglePaymentInAppPayOperation, SinglePaymentInAppPayOperation>();
            container.RegisterType<ISinglePaymentInAppCompleteOperation, SinglePaymentInAppCompleteOperation>();
            container.RegisterType<IPensionChartOperation, PensionChartOperation>();
            container.RegisterType<IPensionValuesOperation, PensionValuesOperation>();
            container.RegisterType<IPensionTransferValueOperation, PensionTransferValueOperation>();
            container.RegisterType<IYourPaymentBreakdownOperation, YourPaymentBreakdownOperation>();
            // Two implementations share IYourRetirementAgeOperation, so each is named after its
            // class and a caller must ask for the name to choose between them.
            container.RegisterType<IYourRetirementAgeOperation, YourRetirementAgeOperation>("YourRetirementAgeOperation");
            container.RegisterType<IYourRetirementAgeOperation, NativeYourRetirementAgeOperation>("NativeYourRetirementAgeOperation");
            container.RegisterType<IYourBeneficiariesOperation, YourBeneficiariesOperation>();
            container.RegisterType<IHowFundsAreInvestedOperation, HowFundsAreInvestedOperation>();
            container.RegisterType<IPasswordValidator, PasswordValidator>();
            // MfaVerifyOperation is unnamed, unlike MfaVerifyLoginOperation, which is a named
            // element section operation further down.
            container.RegisterType<IMfaVerifyOperation, MfaVerifyOperation>();
            container.RegisterType<ICorporateMedicalInsuranceDetailOperation, CorporateMedicalInsuranceDetailOperation>();

            #region Element View Model Operation

            // Most entries in this region register IElementSectionViewModelOperation closed over a
            // model type and keyed by class name. Unnamed entries such as the pension tabs,
            // mappers and alert helpers are mixed in among them.
            container.RegisterType<IElementSectionViewModelOperation<LoginOperationModel>, LoginOperation>("LoginOperation");
            // FutureOfYourPensionOperation uses IAsyncCommand<string> itself as its model type.
            container.RegisterType<IElementSectionViewModelOperation<IAsyncCommand<string>>, FutureOfYourPensionOperation>("FutureOfYourPensionOperation");
            container.RegisterType<IElementSectionViewModelOperation<MoreFromYourPensionOperationModel>, MoreFromYourPensionOperation>("MoreFromYourPensionOperation");
            // These three share the non-generic interface, so the name is the only thing that
            // selects one of them.
            container.RegisterType<IElementSectionViewModelOperation, SinglePaymentOnlineOperation>("SinglePaymentOnlineOperation");
            container.RegisterType<IElementSectionViewModelOperation, SinglePaymentMyMoneyOperation>("SinglePaymentMyMoneyOperation");
            container.RegisterType<IElementSectionViewModelOperation, MakePaymentsRegularPaymentOperation>("MakePaymentsRegularPaymentOperation");
            // The pension and password recovery detail operations here are plain unnamed
            // registrations under their own interfaces.
            container.RegisterType<IPensionOperation, PensionOperation>();
            container.RegisterType<IPensionDetailTabOperation, PensionDetailTabOperation>();
            container.RegisterType<IPensionManageTabOperation, PensionManageTabOperation>();
            container.RegisterType<IPasswordRecoveryDetailsOperation, PasswordRecoveryDetailsOperation>();
            // PasswordRecoveryEmail, UsernameRecoveryDetails and UsernameRecoveryReminder all use
            // CredentialsRecoveryOperationModel and differ only by name.
            container.RegisterType<IElementSectionViewModelOperation<CredentialsRecoveryOperationModel>, PasswordRecoveryEmailOperation>("PasswordRecoveryEmailOperation");
            container.RegisterType<IElementSectionViewModelOperation<CredentialsRecoveryOperationModel>, UsernameRecoveryDetailsOperation>("UsernameRecoveryDetailsOperation");
            // This registration has no name, so it is the unnamed mapping for
            // YourPaymentBreakdownTabOperationModel.
            container.RegisterType<IElementSectionViewModelOperation<YourPaymentBreakdownTabOperationModel>, YourPaymentBreakdownTabOperation>();
            container.RegisterType<IElementSectionViewModelOperation<RegistrationOperationModel>, RegistrationFindYourPolicyOperation>("RegistrationFindYourPolicyOperation");
            container.RegisterType<IElementSectionViewModelOperation<CredentialsRecoveryOperationModel>, UsernameRecoveryReminderOperation>("UsernameRecoveryReminderOperation");
            // DpaUnlockOptions, DpaConsent and DpaUnlockResult share DpaUnlockOperationModel,
            // while the photo options step has its own model.
            container.RegisterType<IElementSectionViewModelOperation<DpaUnlockOperationModel>, DpaUnlockOptionsOperation>("DpaUnlockOptionsOperation");
            container.RegisterType<IElementSectionViewModelOperation<DpaUnlockOperationModel>, DpaConsentOperation>("DpaConsentOperation");
            container.RegisterType<IElementSectionViewModelOperation<DpaUnlockPhotoOptionsOperationModel>, DpaUnlockPhotoOptionsOperation>("DpaUnlockPhotoOptionsOperation");
            container.RegisterType<IElementSectionViewModelOperation<DpaUnlockOperationModel>, DpaUnlockResultOperation>("DpaUnlockResultOperation");
            // This is the same class as the unnamed IFastTrackRegistrationOperation registration
            // above; whether both resolve to one instance depends on the container's lifetime
            // rules.
            container.RegisterType<IElementSectionViewModelOperation<FastTrackRegistrationOperationModel>, FastTrackRegistrationOperation>("FastTrackRegistrationOperation");
            container.RegisterType<IElementSectionViewModelOperation<SetupBiometricsOperationModel>, SetupBiometricsOperation>("SetupBiometricsOperation");
            // PushOnboardingOperation likewise has both an unnamed and a named registration.
            container.RegisterType<IElementSectionViewModelOperation<PushOnboardingOperationModel>, PushOnboardingOperation>("PushOnboardingOperation");
            container.RegisterType<IElementSectionViewModelOperation<BookGuidanceCallOperationModel>, BookGuidanceCallOperation>("BookGuidanceCallOperation");
            container.RegisterType<IElementSectionViewModelOperation<SinglePaymentInAppOperationModel>, SinglePaymentInAppOperation>("SinglePaymentInAppOperation");
            container.RegisterType<IElementSectionViewModelOperation<TransferPensionFundOperationModel>, TransferPensionFundOperation>("TransferPensionFundOperation");
            // The MFA activation steps (prompt, start, verify and complete) each have their own
            // model type and name.
            container.RegisterType<IElementSectionViewModelOperation<MfaActivationPromptOperationModel>, MfaActivationPromptOperation>("MfaActivationPromptOperation");
            container.RegisterType<IElementSectionViewModelOperation<MfaActivationStartOperationModel>, MfaActivationStartOperation>("MfaActivationStartOperation");
            container.RegisterType<IElementSectionViewModelOperation<MfaActivationVerifyOperationModel>, MfaActivationVerifyOperation>("MfaActivationVerifyOperation");
            container.RegisterType<IElementSectionViewModelOperation<MfaActivationCompleteOperationModel>, MfaActivationCompleteOperation>("MfaActivationCompleteOperation");
            container.RegisterType<IElementSectionViewModelOperation<MfaVerifyLoginOperationModel>, MfaVerifyLoginOperation>("MfaVerifyLoginOperation");
            container.RegisterType<IElementSectionViewModelOperation<MfaHelpOperationModel>, MfaHelpOperation>("MfaHelpOperation");
            container.RegisterType<IElementSectionViewModelOperation<AccountLockedPasswordResetPromptOperationModel>, AccountLockedPasswordResetPromptOperation>("AccountLockedPasswordResetPromptOperation");
            // ITermsDetailMapper, IMfaAlerts and the DPA unlock child view model below are unnamed
            // helpers registered inside this region.
            container.RegisterType<ITermsDetailMapper, TermsDetailMapper>();
            container.RegisterType<IElementSectionViewModelOperation<MfaPasswordResetVerifyOperationModel>, MfaPasswordResetVerifyOperation>("MfaPasswordResetVerifyOperation");
            container.RegisterType<IMfaAlerts, MfaAlerts>();
            container.RegisterType<IElementSectionViewModelOperation<AppUpdateRequiredOperationModel>, AppUpdateRequiredOperation>("AppUpdateRequiredOperation");
            // Deactivation and its verify step are separate named operations with separate models.
            container.RegisterType<IElementSectionViewModelOperation<MfaDeactivationOperationModel>, MfaDeactivationOperation>("MfaDeactivationOperation");
            container.RegisterType<IMfaActivationPromptDpaUnlockChildViewModel, MfaActivationPromptDpaUnlockChildViewModel>();
            container.RegisterType<IElementSectionViewModelOperation<MfaDeactivationVerifyOperationModel>, MfaDeactivationVerifyOperation>("MfaDeactivationVerifyOperation");
            // New element section operations follow the same pattern, with a name that matches the
            // class, as every named entry here does.
            container.RegisterType<IElementSectionViewModelOperation<SinglePaymentCalsaroOperationModel>, SinglePaymentCalsaroOperation>("SinglePaymentCalsaroOperation");

            #endregion
        }
    }
}
