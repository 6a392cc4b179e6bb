using System.Collections.Generic;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    /// <summary>
    /// Version 1 (Renewable) compatible product display data mapper
    /// A classic renewable product is one that meets one of the following conditions:
    ///     1. Classic
    ///     2. Light (Excluded from V1 Renewable product due to backend restrictions on non-refresh)
    /// </summary>
    public class ClassicRenewableProductDisplayDataMapper : IClassicRenewableProductDisplayDataMapper
    {
        private readonly IActiveStateBannerElementsMapper _activeStateBannerElementsMapper;
        private readonly ITimelineElementMapper _timelineElementMapper;

        public ClassicRenewableProductDisplayDataMapper(IActiveStateBannerElementsMapper activeStateBannerElementsMapper, ITimelineElementMapper timelineElementMapper)
        {
            _activeStateBannerElementsMapper = activeStateBannerElementsMapper;
            _timelineElementMapper = timelineElementMapper;
        }

        public IList<ElementViewModel> GetElements(RenewableInsuranceProduct product, PolicyValidityState state,
            IDisplayDataCommandCreator commandCreator)
        {
            var elements = new List<ElementViewModel>();

            // Skipped unless both dates exist, so the returned list may hold only banner elements,
            // or be empty if the banner mapper returns none.
            if (product.StartDate.HasValue && product.LastDateOfCover.HasValue)
            {
                elements.Add(_timelineElementMapper.GetTimelineElement(product.StartDate.Value,
                    product.LastDateOfCover.Value));
            }

            // Banner elements are appended after the timeline, so callers that append this list
            // get the timeline first.
            var activeStateBannerElements = _activeStateBannerElementsMapper.GetElements(product, state, commandCreator);
            foreach (var element in activeStateBannerElements)
            {
                elements.Add(element);
            }

            return elements;
        }
    }
}
