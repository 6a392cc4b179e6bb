/*
 * Registers the product converters, populators and per-type factories with the app container, then
 * registers itself as the IProductFactoryProvider. GetFactory resolves from the container stored
 * during registration, so RegisterWithContainer must run before any call to GetFactory, or
 * _container is still null. Populators take the populator for their base type through the
 * constructor, for example travel takes statable, which takes renewable. The container supplies
 * these dependencies when resolving, so each populator a constructor needs must be registered here
 * too.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Bellalin.Mobile.Services.Support.Products.Populator;
using Bellalin.Mobile.Services.Support.Products.Converter;

namespace Bellalin.Mobile.Services.Support.Products.Injection.Module
{
    public class Module : IModule, IProductFactoryProvider
    {
        /// <summary>
        /// Set only in RegisterWithContainer. It is the container that every GetFactory call
        /// resolves from.
        /// </summary>
        private IAppContainer _container;

        /// <summary>
        /// The injectionConfiguration argument is not read in this method.
        /// </summary>
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            _container = container;

            _container.RegisterType<IPaymentFrequencyConverter, PaymentFrequencyConverter>();
            _container.RegisterType<IJsonTokenConverter, JsonTokenConverter>();
            _container.RegisterType<IProductResponseConverter, ProductResponseConverter>();
            _container.RegisterType<IGroupAccountResponseConverter, GroupAccountResponseConverter>();
            _container.RegisterType<IPlatformAccountResponseConverter, PlatformAccountResponseConverter>();
            // Each product type gets one populator registration. A populator that delegates to its
            // base type's populator needs that base registration present as well.
            _container.RegisterType<IProductPopulator<SynchronizedItem>, SynchronizedItemPopulator>();
            _container.RegisterType<IProductPopulator<Product>, ProductPopulator>();
            _container.RegisterType<IProductPopulator<MyMoneyProduct>, MyMoneyProductPopulator>();
            _container.RegisterType<IProductPopulator<AnnuityProduct>, AnnuityProductPopulator>();
            _container.RegisterType<IProductPopulator<InsuranceProduct>, InsuranceProductPopulator>();
            _container.RegisterType<IProductPopulator<RenewableInsuranceProduct>, RenewableInsuranceProductPopulator>();
            _container.RegisterType<IProductPopulator<StatableInsuranceProduct>, StatableInsuranceProductPopulator>();
            _container.RegisterType<IProductPopulator<MotorProduct>, MotorProductPopulator>();
            _container.RegisterType<IProductPopulator<BellalinOnlineMotorProduct>, BellalinOnlineMotorProductPopulator>();
            _container.RegisterType<IProductPopulator<HomeProduct>, HomeProductPopulator>();
            _container.RegisterType<IProductPopulator<PensionProduct>, PensionProductPopulator>();
            _container.RegisterType<IProductPopulator<ProtectionProduct>, ProtectionProductPopulator>();
            _container.RegisterType<IProductPopulator<TravelProduct>, TravelProductPopulator>();
            _container.RegisterType<IProductPopulator<ResponseProduct>, ResponseProductPopulator>();
            _container.RegisterType<IProductPopulator<GroupProduct>, GroupProductPopulator>();
            _container.RegisterType<IProductPopulator<InvestmentProduct>, InvestmentProductPopulator>();
            _container.RegisterType<IProductPopulator<PrivateHealthInsuranceProduct>, PrivateHealthInsuranceProductPopulator>();
            // There is one factory registration for each product type, matching the populator list
            // above. GetFactory looks these registrations up, so a new product type needs an entry
            // in both lists.
            _container.RegisterType<IProductFactory<SynchronizedItem>, ProductFactory<SynchronizedItem>>();
            _container.RegisterType<IProductFactory<Product>, ProductFactory<Product>>();
            _container.RegisterType<IProductFactory<MyMoneyProduct>, ProductFactory<MyMoneyProduct>>();
            _container.RegisterType<IProductFactory<AnnuityProduct>, ProductFactory<AnnuityProduct>>();
            _container.RegisterType<IProductFactory<InsuranceProduct>, ProductFactory<InsuranceProduct>>();
            _container.RegisterType<IProductFactory<RenewableInsuranceProduct>, ProductFactory<RenewableInsuranceProduct>>();
            _container.RegisterType<IProductFactory<StatableInsuranceProduct>, ProductFactory<StatableInsuranceProduct>>();
            _container.RegisterType<IProductFactory<MotorProduct>, ProductFactory<MotorProduct>>();
            _container.RegisterType<IProductFactory<BellalinOnlineMotorProduct>, ProductFactory<BellalinOnlineMotorProduct>>();
            _container.RegisterType<IProductFactory<HomeProduct>, ProductFactory<HomeProduct>>();
            _container.RegisterType<IProductFactory<PensionProduct>, ProductFactory<PensionProduct>>();
            _container.RegisterType<IProductFactory<ProtectionProduct>, ProductFactory<ProtectionProduct>>();
            _container.RegisterType<IProductFactory<TravelProduct>, ProductFactory<TravelProduct>>();
            _container.RegisterType<IProductFactory<ResponseProduct>, ProductFactory<ResponseProduct>>();
            _container.RegisterType<IProductFactory<GroupProduct>, ProductFactory<GroupProduct>>();
            _container.RegisterType<IProductFactory<InvestmentProduct>, ProductFactory<InvestmentProduct>>();
            _container.RegisterType<IProductFactory<PrivateHealthInsuranceProduct>, ProductFactory<PrivateHealthInsuranceProduct>>();
            // Registers this instance so that consumers asking for IProductFactoryProvider get the
            // module whose stored container backs GetFactory.
            _container.RegisterInstance<IProductFactoryProvider>(this);
        }

        /// <summary>
        /// Resolves a fresh lookup from the stored container on every call. No factory is cached in
        /// this class.
        /// </summary>
        public IProductFactory<TProduct> GetFactory<TProduct>()
            where TProduct : Product, new()
        {
            return _container.Resolve<IProductFactory<TProduct>>();
        }
    }
}
