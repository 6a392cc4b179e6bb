/*
 * Maps the interfaces of the pension journeys to their concrete classes in the app container.
 * These cover the pension snapshot screens, single payments for both the MyMoney and Calsaro
 * products, beneficiary management and retirement-age changes. Everything is registered in one
 * RegisterWithContainer call. The two in-memory session repositories go through
 * LazyRegisterInstance, while every other entry uses RegisterType.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Pensions.SinglePayment;
using Bellalin.Mobile.ViewModels.Pensions.Snapshot;
using Bellalin.Mobile.ViewModels.Pensions.SinglePayment.in_app.card_pay_calsaro;

namespace Bellalin.Mobile.ViewModels.Pensions.Injection.Module
{
    public class Module : IModule
    {
        /// <summary>
        /// Each interface appears exactly once in this method; injectionConfiguration defaults to
        /// null, so callers may omit it.
        /// </summary>
        public void RegisterWithContainer(
            IAppContainer container,
            Bellalin.Mobile.Application.Support.Injection.Configuration.InjectionConfiguration injectionConfiguration = null)
        {
            // One fund-allocation element mapper per product, each behind its own interface, so a
            // MyMoney screen and a Calsaro screen each resolve their own mapper.
            container.RegisterType<IMyMoneyFundAllocationElementMapper, MyMoneyFundAllocationElementMapper>();
            container.RegisterType<ICalsaroFundAllocationElementMapper, CalsaroFundAllocationElementMapper>();

            // Child view models for the pension snapshot, from introduction through overview,
            // contributions, funds, investments, retirement figures, advice and explore-more, with
            // the PensionEmv child among them.
            container.RegisterType<ISnapshotChildViewModel, SnapshotChildViewModel>();
            container.RegisterType<ISnapshotIntroductionChildViewModel, SnapshotIntroductionChildViewModel>();
            container.RegisterType<ISnapshotOverviewChildViewModel, SnapshotOverviewChildViewModel>();
            container.RegisterType<ISnapshotContributionsChildViewModel, SnapshotContributionsChildViewModel>();
            container.RegisterType<ISnapshotFundsChildViewModel, SnapshotFundsChildViewModel>();
            container.RegisterType<ISnapshotInvestmentsChildViewModel, SnapshotInvestmentsChildViewModel>();
            container.RegisterType<IPensionEmvChildViewModel, PensionEmvChildViewModel>();
            container.RegisterType<ISnapshotRetirementAgeChildViewModel, SnapshotRetirementAgeChildViewModel>();
            container.RegisterType<ISnapshotRetirementFundPotentialChildViewModel, SnapshotRetirementFundPotentialChildViewModel>();
            container.RegisterType<ISnapshotRetirementIncomePotentialChildViewModel, SnapshotRetirementIncomePotentialChildViewModel>();
            container.RegisterType<ISnapshotAdviceChildViewModel, SnapshotAdviceChildViewModel>();
            container.RegisterType<ISnapshotExploreMoreChildViewModel, SnapshotExploreMoreChildViewModel>();

            container.RegisterType<ISinglePaymentDetailsMyMoneyChildViewModel, SinglePaymentDetailsMyMoneyChildViewModel>();

            container.RegisterType<ISnapshotJourneyBehavior, SnapshotJourneyBehavior>();

            // MyMoney single-payment screens: managed and choose-your-own fund allocation,
            // request-submitted and submit, plus the details form validator. The details screen
            // itself is registered just above.
            container.RegisterType<ISinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel, SinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel>();
            container.RegisterType<ISinglePaymentFundAllocationMyMoneyManagedChildViewModel, SinglePaymentFundAllocationMyMoneyManagedChildViewModel>();

            container.RegisterType<ISinglePaymentRequestSubmittedMyMoneyChildViewModel, SinglePaymentRequestSubmittedMyMoneyChildViewModel>();
            container.RegisterType<ISinglePaymentDetailsMyMoneyFormValidator, SinglePaymentDetailsMyMoneyFormValidator>();
            container.RegisterType<ISinglePaymentSubmitMyMoneyChildViewModel, SinglePaymentSubmitMyMoneyChildViewModel>();

            // Beneficiary journey: manage, edit, add and review child view models and their
            // behaviour class. The success screen is registered near the end.
            container.RegisterType<IManageBeneficiariesChildViewModel, ManageBeneficiariesChildViewModel>();
            container.RegisterType<IEditBeneficiaryChildViewModel, EditBeneficiaryChildViewModel>();
            container.RegisterType<IAddBeneficiaryChildViewModel, AddBeneficiaryChildViewModel>();
            container.RegisterType<IManageBeneficiaryBehavior, ManageBeneficiaryBehavior>();
            container.RegisterType<IReviewBeneficiariesChildViewModel, ReviewBeneficiariesChildViewModel>();
            // Session state for the snapshot and beneficiary journeys is kept in
            // BasicInMemoryRepository instances. These are the only entries registered through
            // LazyRegisterInstance instead of RegisterType.
            container.LazyRegisterInstance<IBasicRepository<SnapshotSession>, BasicInMemoryRepository<SnapshotSession>>();
            container.LazyRegisterInstance<IBasicRepository<ManageBeneficiariesSession>,
                BasicInMemoryRepository<ManageBeneficiariesSession>>();

            // This group covers the Calsaro in-app details screen, its element actions and its
            // input validator. The input validator's constructor needs a SinglePaymentSession
            // repository, payment resources and device info from the container. SetUp must be
            // called on each resolved validator before use. The MyMoney input validator and
            // element actions follow.
            container.RegisterType<ISinglePaymentInAppDetailCalsaroChildViewModel, SinglePaymentInAppDetailCalsaroChildViewModel>();
            container.RegisterType<ISinglePaymentInAppDetailCalsaroElementActions, SinglePaymentInAppDetailCalsaroElementActions>();
            container.RegisterType<ISinglePaymentInAppDetailCalsaroInputValidator, SinglePaymentInAppDetailCalsaroInputValidator>();
            container.RegisterType<ISinglePaymentDetailsMyMoneyInputValidator, SinglePaymentDetailsMyMoneyInputValidator>();
            container.RegisterType<ISinglePaymentDetailsMyMoneyElementActions, SinglePaymentDetailsMyMoneyElementActions>();

            // Calsaro fund allocation, managed and choose-your-own, then the submit screen and the
            // two payment routes, BACS and card.
            container.RegisterType<ISinglePaymentFundAllocationCalsaroManagedChildViewModel, SinglePaymentFundAllocationCalsaroManagedChildViewModel>();
            container.RegisterType<ISinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel, SinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel>();

            container.RegisterType<ISinglePaymentSubmitCalsaroChildViewModel, SinglePaymentSubmitCalsaroChildViewModel>();
            container.RegisterType<ISinglePaymentBacsPayCalsaroChildViewModel, SinglePaymentBacsPayCalsaroChildViewModel>();
            container.RegisterType<ISinglePaymentCardPayCalsaroChildViewModel, SinglePaymentCardPayCalsaroChildViewModel>();

            // Retirement-age change screen and its state manager; the calculator and success
            // screen come further down.
            container.RegisterType<IYourRetirementAgeMakeAChangeChildViewModel, YourRetirementAgeMakeAChangeChildViewModel>();
            container.RegisterType<IYourRetirementAgeMakeAChangeStateManager, YourRetirementAgeMakeAChangeStateManager>();

            // Remaining entries are the Calsaro form validator that the input validator's SetUp
            // receives, fund-allocation editing, the retirement-age calculator, and the success
            // and completion screens.
            container.RegisterType<ISinglePaymentInAppDetailCalsaroFormValidator, SinglePaymentInAppDetailCalsaroFormValidator>();
            container.RegisterType<ISinglePaymentEditFundAllocationCalsaroChildViewModel, SinglePaymentEditFundAllocationCalsaroChildViewModel>();
            container.RegisterType<IRetirementAgeCalculator, RetirementAgeCalculator>();
            container.RegisterType<IYourRetirementAgeMakeAChangeSuccessChildViewModel, YourRetirementAgeMakeAChangeSuccessChildViewModel>();
            container.RegisterType<IBeneficiariesSuccessChildViewModel, BeneficiariesSuccessChildViewModel>();
            container.RegisterType<ISinglePaymentCompleteCalsaroChildViewModel, SinglePaymentCompleteCalsaroChildViewModel>();
        }
    }
}
