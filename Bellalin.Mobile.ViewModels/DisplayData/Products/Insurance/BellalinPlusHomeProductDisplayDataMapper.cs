/*
 * Turns a product, which must be a HomeProduct, into a dashboard card using one command creator
 * for DisplayDataType.BellalinPlusHome. The card always gets the fixed tier 500 rather than a
 * calculated priority. There is no loading branch: any data state other than Sufficient is shown
 * as an error card with PolicyValidityState.Invalid. For Sufficient data, the policy validity
 * state picks one of three outcomes: error elements, active content with banners, or active
 * content alone.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Support.Products;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class BellalinPlusHomeProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly IPolicyValidityStateCalculator _policyValidityStateCalculator;
        private readonly IProductDataValidator<HomeProduct> _productDataValidator;
        private readonly IHomeProductActiveStateDisplayDataPopulator _homeProductActiveStateDisplayDataPopulator;
        private readonly IActiveStateBannerElementsMapper _activeStateBannerElementsMapper;
        private readonly IErrorStateElementsMapper _errorStateElementsMapper;

        public BellalinPlusHomeProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory, IPolicyValidityStateCalculator policyValidityStateCalculator, 
            IProductDataValidator<HomeProduct> productDataValidator, IHomeProductActiveStateDisplayDataPopulator homeProductActiveStateDisplayDataPopulator,
            IActiveStateBannerElementsMapper activeStateBannerElementsMapper, IErrorStateElementsMapper errorStateElementsMapper)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _policyValidityStateCalculator = policyValidityStateCalculator;
            _productDataValidator = productDataValidator;
            _homeProductActiveStateDisplayDataPopulator = homeProductActiveStateDisplayDataPopulator;
            _activeStateBannerElementsMapper = activeStateBannerElementsMapper;
            _errorStateElementsMapper = errorStateElementsMapper;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Exception.Throw.IfNull(product, nameof(product));
            // The guards run before the command creator is fetched, so a null or wrongly typed
            // product stops the call before any card is built.
            Exception.Throw.IfNotExpectedClassType(product, nameof(product), typeof(HomeProduct), out HomeProduct homeProduct);

            IDisplayDataCommandCreator commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.BellalinPlusHome);
            // A fixed tier of 500 is used, unlike mappers that ask a priority calculator. Elements
            // starts empty for the populators and mappers to append to.
            CardDisplayData displayData = new CardDisplayData
            {
                Tag = homeProduct.SecurePolicyNumber,
                Tier = new DisplayDataPriority { Tier = 500 },
                Elements = new List<ElementViewModel>(),
                ContentDescription = "DisplayData " + homeProduct.SecurePolicyNumber
            };

            ProductDataState dataState = _productDataValidator.GetDataState(homeProduct);

            // Any state that is not Sufficient, including Loading, goes to the else branch and is
            // shown as an error.
            if (dataState == ProductDataState.Sufficient)
            {
                PolicyValidityState state = _policyValidityStateCalculator.GetState(homeProduct);
                // Validity states listed in the first group become error cards that pass the
                // actual state on. Those in the second group show active content plus banners.
                // Every other state, including ones not listed here, shows active content without
                // banners.
                switch (state)
                {
                    case PolicyValidityState.Expired:
                    case PolicyValidityState.Voided:
                    case PolicyValidityState.Cancelled:
                    case PolicyValidityState.Lapsed:
                    case PolicyValidityState.Invalid:
                    case PolicyValidityState.Invisible:
                    case PolicyValidityState.Legacy:
                        AddErrorStateElements(displayData, homeProduct, state, commandCreator);
                        break;

                    case PolicyValidityState.Rewrite:
                    case PolicyValidityState.IsBeingRewritten:
                    case PolicyValidityState.IsBeingReinstated:
                    case PolicyValidityState.OneOffPolicy:
                        AddActiveElements(displayData, homeProduct, state, commandCreator, true);
                        break;

                    default:
                        AddActiveElements(displayData, homeProduct, state, commandCreator, false);
                        break;
                }
            }
            else
            {
                // PolicyValidityState.Invalid is passed explicitly because no validity state is
                // computed when the data is not Sufficient.
                AddErrorStateElements(displayData, homeProduct, PolicyValidityState.Invalid, commandCreator);
            }

            return displayData;
        }

        /// <summary>
        /// The populator fills in the active content first, so any banner elements come after it in
        /// the list.
        /// </summary>
        private void AddActiveElements(CardDisplayData displayData, HomeProduct homeProduct, PolicyValidityState state,
            IDisplayDataCommandCreator commandCreator, bool hasRenewBanner)
        {
            _homeProductActiveStateDisplayDataPopulator.PopulateDisplayData(displayData, homeProduct, commandCreator);
            // Banners are added only for the four validity states grouped above them in
            // GetDisplayData. The state is forwarded so the banner mapper can tell which of them
            // applies.
            if (hasRenewBanner)
            {
                displayData.Elements.TryAddRange(_activeStateBannerElementsMapper.GetElements(homeProduct, state, commandCreator));
            }
        }

        private void AddErrorStateElements(CardDisplayData displayData, HomeProduct homeProduct, PolicyValidityState policyValidityState,
            IDisplayDataCommandCreator commandCreator)
        {
            // Receives either the computed validity state or Invalid when the data check failed.
            displayData.Elements.TryAddRange(_errorStateElementsMapper.GetElements(homeProduct, policyValidityState, commandCreator));
        }
    }
}
