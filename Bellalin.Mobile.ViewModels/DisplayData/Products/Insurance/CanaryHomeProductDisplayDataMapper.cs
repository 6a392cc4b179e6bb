/*
 * Turns a product, which must be a HomeProduct, into a card without checking its data state, so a
 * card with full content is always built. The element list is built in full first: title, a
 * policy-number group, an optional timeline, a divider and a web-management call to action. It is
 * then placed into the card along with a tag and a calculated priority tier. The command creator
 * for DisplayDataType.CanaryHome is fetched only inside the call-to-action helper.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class CanaryHomeProductDisplayDataMapper : IProductDisplayDataMapper
    {
        private readonly IDisplayDataCommandCreatorFactory _commandCreatorFactory;
        private readonly ITitleImageElementMapper _titleElementMapper;
        private readonly ITimelineElementMapper _timelineElementMapper;
        private readonly IInsuranceProductPriorityCalculator _priorityCalculator;

        public CanaryHomeProductDisplayDataMapper(IDisplayDataCommandCreatorFactory commandCreatorFactory, ITitleImageElementMapper titleElementMapper,
            ITimelineElementMapper timelineElementMapper, IInsuranceProductPriorityCalculator priorityCalculator)
        {
            _commandCreatorFactory = commandCreatorFactory;
            _titleElementMapper = titleElementMapper;
            _timelineElementMapper = timelineElementMapper;
            _priorityCalculator = priorityCalculator;
        }

        public CardDisplayData GetDisplayData(Product product)
        {
            Exception.Throw.IfNull(product, nameof(product));
            Exception.Throw.IfNotExpectedClassType(product, nameof(product), typeof(HomeProduct), out HomeProduct homeProduct);

            List<ElementViewModel> cardElements = new List<ElementViewModel>();

            // The title mapper receives the untyped product parameter, which is the same object
            // the guard checked and cast to homeProduct.
            cardElements.Add(_titleElementMapper.GetTitleElement(product));
            cardElements.Add(GetPolicyDataElements(homeProduct));
            // The timeline needs both dates and runs to LastDateOfCover as given, with no day
            // subtracted.
            if (homeProduct.StartDate.HasValue && homeProduct.LastDateOfCover.HasValue)
            {
                cardElements.Add(_timelineElementMapper.GetTimelineElement(homeProduct.StartDate.Value, homeProduct.LastDateOfCover.Value));
            }
            cardElements.Add(new ElementDividerViewModel());
            // The call to action always comes after the divider, making it the last element on the
            // card.
            cardElements.Add(GetCallToActionElement(product));

            return new CardDisplayData
            {
                Tag = homeProduct.SecurePolicyNumber,
                Tier = _priorityCalculator.GetPriority(homeProduct),
                Elements = cardElements,
                ContentDescription = "DisplayData " + homeProduct.SecurePolicyNumber
            };
        }

        private ElementViewModel GetPolicyDataElements(HomeProduct product)
        {
            // The group holds just one title/value pair: the plain policy number.
            List<ElementViewModel> viewModels = new List<ElementViewModel>
            {
                new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber),
            };
            return new ElementCardGroupViewModel(viewModels, GroupLayoutDirection.Horizontal);
        }

        private ElementViewModel GetCallToActionElement(Product product)
        {
            // Fetched here rather than in GetDisplayData because this is the only place this
            // mapper needs a command.
            IDisplayDataCommandCreator commandCreator = _commandCreatorFactory.GetDisplayDataCommandCreator(DisplayDataType.CanaryHome);
            IAsyncCommand command = commandCreator.CreateWebManagementCommand(product.PolicyNumber);
            // hideWhenOffline is set to true, so the view-details button is marked to be hidden
            // while offline.
            return new ElementCardCallToActionViewModel(new System.Tuple<string, IAsyncCommand>(ProductDisplayDataStrings.ButtonViewDetails, command),
                hideWhenOffline: true);
        }
    }
}
