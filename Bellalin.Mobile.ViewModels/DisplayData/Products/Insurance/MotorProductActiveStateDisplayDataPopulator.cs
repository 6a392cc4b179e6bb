/*
 * Fills the card of a motor policy that is in an active state. It replaces the card's element list
 * with a title group carrying a green status indicator, followed by a vertical group holding the
 * policy number and a vehicles row. It also sets the tap command that opens the policy details.
 * With a single insured vehicle the group also shows that vehicle's cover; otherwise it names the
 * first vehicle and the number of others.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products.Cards.Converters.ValueConverter;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class MotorProductActiveStateDisplayDataPopulator : IMotorProductActiveStateDisplayDataPopulator
    {
        private readonly ITitleImageElementMapper _titleImageElementMapper;

        public MotorProductActiveStateDisplayDataPopulator(ITitleImageElementMapper titleImageElementMapper)
        {
            _titleImageElementMapper = titleImageElementMapper;
        }

        /// <summary>
        /// This method assigns Elements rather than appending to it, so anything already on the
        /// card is discarded; MotorProductDisplayDataMapper calls it before appending the renewal
        /// elements.
        /// </summary>
        public void PopulateDisplayData(CardDisplayData displayData, MotorProduct product, IDisplayDataCommandCreator commandCreator)
        {
            var titleElementListGroup = new List<ElementViewModel>
                                        {
                                            new ElementCardGroupViewModel(new List<ElementViewModel>
                                                                          {
                                                                              _titleImageElementMapper.GetTitleElement(product),
                                                                              new ElementCardStatusIndicatorViewModel(CardStatus.Green)
                                                                          })
                                        };

            var elements = new List<ElementViewModel>
                           {
                               new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber, false)
                           };

            // When TrySingle reports one vehicle, that vehicle's description, registration and
            // cover type are shown; the other branch adds no cover row.
            if (product.InsuredVehicles.TrySingle(out InsuredVehicle vehicle, null))
            {
                elements.Add(new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleVehicles, string.Format(ProductDisplayDataStrings.ValueFormatSingleVehicle, vehicle.Description, vehicle.Registration), false));
                elements.Add(new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleCover, MotorCoverValueConverter.GetCoverText(vehicle.CoverType), false));
            }
            else
            {
                var vehicles = product.InsuredVehicles.First();

                // Exactly two vehicles use the single additional-vehicle format; otherwise the
                // count excludes the first vehicle, so three insured vehicles show the first
                // vehicle plus 2 others.
                var vehicleText = product.InsuredVehicles.Count == 2
                                      ? string.Format(ProductDisplayDataStrings.ValueFormatAdditionalVehicle, vehicles.Description, vehicles.Registration)
                                      : string.Format(
                                          ProductDisplayDataStrings.ValueFormatAdditionalVehicles,
                                          vehicles.Description,
                                          vehicles.Registration,
                                          product.InsuredVehicles.Count - 1);

                elements.Add(new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleVehicles, vehicleText, false));
            }

            // The details group follows the title group in the same list, so the title comes first
            // and the details second.
            titleElementListGroup.Add(new ElementCardGroupViewModel(elements, GroupLayoutDirection.Vertical));

            displayData.Elements = titleElementListGroup;
            // The tap command is set here rather than by the caller, so only active motor cards
            // become tappable.
            displayData.DisplayDataTappedCommand = commandCreator.CreateViewDetailsCommand(product);
        }
    }
}
