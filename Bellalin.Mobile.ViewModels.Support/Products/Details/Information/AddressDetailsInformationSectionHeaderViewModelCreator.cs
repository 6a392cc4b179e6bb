/*
 * Builds the address section header of a details screen, using the first address line as the title
 * and a second value made from the locality and the postcode.
 */
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Models;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.ViewModels.Support.Products.Details.Information
{
    /// <summary>
    /// Class AddressDetailsInformationSectionHeaderViewModelCreator.
    /// </summary>
    /// <seealso cref="Bellalin.Mobile.ViewModels.Support.Products.Details.Information.IAddressDetailsInformationSectionHeaderViewModelCreator" />
    public class AddressDetailsInformationSectionHeaderViewModelCreator : IAddressDetailsInformationSectionHeaderViewModelCreator
    {
        public DetailsInformationSectionHeaderViewModel Create(Address address)
        {
            Exception.Throw.IfNull(address, nameof(address));

            var model = new DetailsInformationSectionHeaderViewModel
            {
                HeaderType = DetailsInformationSectionHeaderType.Address,
                Title = address.AddressLine1,
                ValueOne = GetValueOne(address)
            };

            return model;
        }

        /// <summary>
        /// City takes precedence over Town, and whichever is used is followed by one space before
        /// the postcode. If both are null or whitespace, only the postcode remains. For example, a
        /// blank City with Town "T" and Postcode "P" gives "T P".
        /// </summary>
        private string GetValueOne(Address address)
        {
            var valueOne = address.City.IsNotNullOrWhitespace()
                ? $"{address.City} "
                : address.Town.IsNotNullOrWhitespace() ? $"{address.Town} " : string.Empty;
            valueOne += address.Postcode;

            return valueOne;
        }
    }
}
