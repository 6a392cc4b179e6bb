/*
 * Declares how details information section header view models are built from insured vehicles, for
 * one vehicle or for a whole list of them.
 */
namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Information
{
    using System.Collections.Generic;
    using Models.Products;
    using Presentation.Details.ViewModels.Information;

    public interface IVehicleDetailsInformationSectionHeaderViewModelCreator
    {
        DetailsInformationSectionHeaderViewModel Create(InsuredVehicle vehicle);

        IList<DetailsInformationSectionHeaderViewModel> Create(IList<InsuredVehicle> vehicles);
    }
}
