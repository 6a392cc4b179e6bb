/*
 * Registers the payment behavior and its payment request creator with the container.
 * PaymentBehavior also depends on ISinglePaymentRequestCreator, which the pensions module
 * registers.
 */
using Bellalin.Mobile.Application.Support;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;


namespace Bellalin.Mobile.Behaviors.Payment.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IPaymentBehavior, PaymentBehavior>();
            container.RegisterType<IPaymentRequestCreator, PaymentRequestCreator>();
        }
    }
}
