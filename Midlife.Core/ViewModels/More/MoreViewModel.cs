/*
 * Backs the More page: SetUp reports the page to analytics and then fills MoreElements from the
 * mapper. The setter goes through SetProperty, so bound views are told of the new list. Until
 * SetUp runs, the list is null.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Mvx;
using Midlife.Core.ViewModels.DisplayData.Mappers;
using Midlife.Core.StringResources;
using Analytics = Midlife.Core.StringResources.Analytics;

namespace Midlife.Core.ViewModels.More
{
    public class MoreViewModel : BaseViewModel
    {
        private IList<ElementViewModel> _moreElements;

        private readonly IMoreElementsMapper _moreElementsMapper;
        private readonly IAnalyticsTracker _analyticsTracker;

        public IList<ElementViewModel> MoreElements
        {
            get => _moreElements;
            set => SetProperty(ref _moreElements, value);
        }

        public MoreViewModel(IMoreElementsMapper moreElementsMapper, IAnalyticsTracker analyticsTracker)
        {
            _moreElementsMapper = moreElementsMapper;
            _analyticsTracker = analyticsTracker;
        }

        public void SetUp()
        {
            _analyticsTracker.ReportAppState(Analytics.MoreTags.MorePageTag);

            // Each SetUp call asks the mapper again and replaces the list, and it reports the page
            // each time.
            MoreElements = _moreElementsMapper.GetElements();
        }
    }
}
