/*
 * Wires the product-support services into the container, registering every one with
 * LazyRegisterInstance. Display-name and icon converters are registered first, then one closed
 * IProductDataValidator mapping per product model. After those come the group and platform account
 * validators and finally the Norravo calculator. Each product model type is a separate key, so a
 * lookup resolves only the validator listed for that exact type. The injection configuration
 * argument is not read.
 */
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Bellalin.Mobile.ViewModels.Support.Products.Converters;

namespace Bellalin.Mobile.ViewModels.Support.Products.Injection.Module
{
    /// <summary>
    /// Registers the product converters, data validators and the Norravo display-state calculator
    /// with the container.
    /// </summary>
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container,
            InjectionConfiguration injectionConfiguration = null)
        {
            // Name and icon conversion are registered independently of any product type.
            container.LazyRegisterInstance<IProductDisplayNameConverter, ProductDisplayNameConverter>();
            container.LazyRegisterInstance<IProductIconConverter, ProductIconConverter>();

            // There is one closed generic registration per product model; a model type not listed
            // here has no IProductDataValidator mapping from this module.
            container.LazyRegisterInstance<IProductDataValidator<AnnuityProduct>, AnnuityProductValidator>();
            container.LazyRegisterInstance<IProductDataValidator<BulkPurchaseAnnuityProduct>, BulkPurchaseAnnuityProductValidator>();
            container.LazyRegisterInstance<IProductDataValidator<GroupProduct>, GroupProductDataValidator>();
            container.LazyRegisterInstance<IProductDataValidator<HomeProduct>, HomeProductDataValidator>();
            container.LazyRegisterInstance<IProductDataValidator<InvestmentProduct>, InvestmentProductDataValidator>();
            container.LazyRegisterInstance<IProductDataValidator<MotorProduct>, MotorProductDataValidator>();
            // The online motor product is a distinct type from MotorProduct, so it has its own
            // entry and its own validator.
            container.LazyRegisterInstance<IProductDataValidator<BellalinOnlineMotorProduct>, BellalinOnlineMotorProductDataValidator>();
            container.LazyRegisterInstance<IProductDataValidator<MyMoneyProduct>, MyMoneyLegacyProductDataValidator>();
            container.LazyRegisterInstance<IProductDataValidator<PensionProduct>, PensionProductDataValidator>();
            container.LazyRegisterInstance<IProductDataValidator<PrivateHealthInsuranceProduct>, PrivateHealthProductDataValidator>();
            container.LazyRegisterInstance<IProductDataValidator<ProtectionProduct>, ProtectionProductDataValidator>();
            container.LazyRegisterInstance<IProductDataValidator<ResponseProduct>, ResponseProductDataValidator>();
            container.LazyRegisterInstance<IProductDataValidator<TravelProduct>, TravelProductDataValidator>();
            // GroupAccount and NorravoGroupAccount each have their own validator, keyed by the
            // closed generic type. Resolving with the base account type never returns the Norravo
            // rules.
            container.LazyRegisterInstance<IGroupAccountDataValidator<GroupAccount>, GroupAccountDataValidator>();
            container.LazyRegisterInstance<IGroupAccountDataValidator<NorravoGroupAccount>, NorravoGroupAccountDataValidator>();
            // Platform accounts use a non-generic interface with a single implementation.
            container.LazyRegisterInstance<IPlatformAccountDataValidator, PlatformAccountDataValidator>();
            // The display-state calculator is registered alongside the Norravo account validator
            // above, both lazily.
            container.LazyRegisterInstance<INorravoDisplayStateCalculator, NorravoDisplayStateCalculator>();
        }
    }
}
