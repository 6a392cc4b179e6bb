/*
 * Registers the product-details view-model creators with the container, mapping each creator
 * interface to one concrete class. The status creator interface is generic, so travel, statable
 * insurance and response products each get their own closed registration, and resolving the
 * interface for one of these types returns its matching creator. The injection configuration
 * argument is not read.
 */
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.Support.Products.Details.Header;
using Bellalin.Mobile.ViewModels.Support.Products.Details.Information;
using Bellalin.Mobile.ViewModels.Support.Products.Details.Status;

namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Injection.Module
{
    /**
     * Registers dependencies for the module.
     */
    public class Module : IModule
    {
        /**
         * Registers ViewModel dependencies with the supplied dependency container
         */
        public void RegisterWithContainer(IAppContainer container,
            InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IProductDetailsHeaderViewModelCreator, ProductDetailsHeaderViewModelCreator>();
            container.RegisterType<IVehicleDetailsInformationSectionHeaderViewModelCreator, VehicleDetailsInformationSectionHeaderViewModelCreator>();
            container.RegisterType<IAddressDetailsInformationSectionHeaderViewModelCreator, AddressDetailsInformationSectionHeaderViewModelCreator>();
            // There are three separate closed generic registrations; a product type not listed
            // here has no status-creator mapping from this module.
            container.RegisterType<IProductDetailsStatusViewModelCreator<TravelProduct>, TravelProductDetailsStatusViewModelCreator>();
            container.RegisterType<IProductDetailsStatusViewModelCreator<StatableInsuranceProduct>, StatableInsuranceProductDetailsStatusViewModelCreator>();
            container.RegisterType<IProductDetailsStatusViewModelCreator<ResponseProduct>, ResponseProductDetailsStatusViewModelCreator>();
        }
    }
}
