/*
 * Declares the contract for building a details information section header view model from an
 * Address.
 */
namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Information
{
    using Models;
    using Presentation.Details.ViewModels.Information;

    public interface IAddressDetailsInformationSectionHeaderViewModelCreator
    {
        DetailsInformationSectionHeaderViewModel Create(Address address);
    }
}
