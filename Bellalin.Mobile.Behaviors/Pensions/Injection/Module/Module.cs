/*
 * Registers the pension behaviors through LazyRegisterInstance, unlike the payment and open-app
 * modules, which use RegisterType. It also binds the repository of SnapshotEligiblePolicies to an
 * in-memory implementation, so that model is held only in memory rather than persisted.
 * ISinglePaymentRequestCreator, registered here, is also used by PaymentBehavior.
 */
using Bellalin.Mobile.Application.Support;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Behaviors.Pensions.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<IPensionDetailsDataBehavior, PensionDetailsDataBehavior>();
            container.LazyRegisterInstance<IPensionVisibilityBehavior, PensionVisibilityBehavior>();
            container.LazyRegisterInstance<ISinglePaymentDetailNavigationBehavior, SinglePaymentDetailNavigationBehavior>();
            container.LazyRegisterInstance<ISinglePaymentRequestCreator, SinglePaymentRequestCreator>();
            container.LazyRegisterInstance<ISinglePaymentRequestBehavior, SinglePaymentRequestBehavior>();
            container.LazyRegisterInstance<ISinglePaymentBankAccountValidationBehavior, SinglePaymentBankAccountValidationBehavior>();
            container.LazyRegisterInstance<IPensionSnapshotBehavior, PensionSnapshotBehavior>();
            container.LazyRegisterInstance<IBasicRepository<SnapshotEligiblePolicies>, BasicInMemoryRepository<SnapshotEligiblePolicies>>();
        }
    }
}
