/*
 * Loads the checklist overview page. SetUp awaits the overview mapper, which takes no input, and
 * reports the returned page tag to analytics. Only then does it assign ChecklistOverview, which
 * raises the property change that updates bound views.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.ViewModels.Mvx;
using Midlife.Core.ViewModels.DisplayData;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.Checklist
{
    public class ChecklistOverviewViewModel : BaseViewModel
    {
        private ChecklistOverviewDisplayData _checklistOverview;
        private readonly IChecklistOverviewDisplayDataMapper _checklistOverviewDisplayDataMapper;
        private readonly IAnalyticsTracker _analyticsTracker;

        public ChecklistOverviewDisplayData ChecklistOverview
        {
            get => _checklistOverview;
            private set => SetProperty(ref _checklistOverview, value);
        }

        public ChecklistOverviewViewModel(
            IChecklistOverviewDisplayDataMapper checklistOverviewDisplayDataMapper,
            IAnalyticsTracker analyticsTracker)
        {
            _checklistOverviewDisplayDataMapper = checklistOverviewDisplayDataMapper;
            _analyticsTracker = analyticsTracker;
        }

        public async Task SetUp()
        {
            var checklistOverview = await _checklistOverviewDisplayDataMapper.GetDisplayData();

            // Unlike ChecklistEndViewModel, the tag is reported before the property is set, so
            // analytics fires before the view receives the new data.
            _analyticsTracker.ReportAppState(checklistOverview.PageTag);
            ChecklistOverview = checklistOverview;
        }
    }
}
