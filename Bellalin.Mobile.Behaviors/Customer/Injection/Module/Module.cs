/*
 * Registers the customer behaviors and synchronizers with the app container, each under the
 * interface other classes ask for. Every registration goes through LazyRegisterInstance and pairs
 * one interface with one implementation, eight pairs in all.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Behaviors.Customer.AccountDeletion;
using Bellalin.Mobile.Behaviors.Customer.Messages;

namespace Bellalin.Mobile.Behaviors.Customer.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container,
            InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<ICustomerBehavior, CustomerBehavior>();
            // The IMessagesUpdateBehavior and ISubAccountSynchronizer registered here are the
            // types that the messages retrieval and sub-account sync background behaviors take in
            // their constructors.
            container.LazyRegisterInstance<IMessagesUpdateBehavior, MessagesUpdateBehavior>();
            container.LazyRegisterInstance<IServiceErrorToStatusConverter, ServiceErrorToStatusConverter>();
            container.LazyRegisterInstance<IGroupAccountSynchronizer, GroupAccountSynchronizer>();
            container.LazyRegisterInstance<IProductSynchronizer, ProductSynchronizer>();
            container.LazyRegisterInstance<ISubAccountSynchronizer, SubAccountSynchronizer>();
            container.LazyRegisterInstance<IAccountDeletionBehavior, AccountDeletionBehavior>();
            container.LazyRegisterInstance<IProfileChangeBehavior, ProfileChangeBehavior>();
        }
    }
}
