/*
 * Loads the intro detail for its screen. SetUp awaits the mapper's display data, reports that
 * data's page tag to analytics, and then assigns it to IntroDetail, whose setter raises a change
 * notification for the view. The page tag comes from the mapped data, so nothing is reported if
 * mapping fails.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.ViewModels.Mvx;
using Midlife.Core.ViewModels.DisplayData;
using Midlife.Core.ViewModels.DisplayData.Mappers;
using System.Threading.Tasks;

namespace Midlife.Core.ViewModels
{
    public class MotIntroDetailViewModel : BaseViewModel
    {
        private MotIntroDetailDisplayData _introDetail;

        private readonly IMotIntroDetailDisplayDataMapper _detailDisplayDataMapper;
        private readonly IAnalyticsTracker _analyticsTracker;

        public MotIntroDetailDisplayData IntroDetail
        {
            get => _introDetail;
            private set => SetProperty(ref _introDetail, value);
        }

        public MotIntroDetailViewModel(
            IMotIntroDetailDisplayDataMapper detailDisplayDataMapper,
            IAnalyticsTracker analyticsTracker)
        {
            _detailDisplayDataMapper = detailDisplayDataMapper;
            _analyticsTracker = analyticsTracker;
        }

        public async Task SetUp()
        {
            var introDetail = await _detailDisplayDataMapper.GetDisplayData();
            _analyticsTracker.ReportAppState(introDetail.PageTag);
            IntroDetail = introDetail;
        }
    }
}
