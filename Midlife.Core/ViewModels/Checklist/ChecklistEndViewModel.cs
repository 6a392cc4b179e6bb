/*
 * Builds the checklist end page from navigation parameters. SetUp reads
 * ChecklistEndNavigationData, passes its checklist id and journey source to the mapper, and
 * publishes the result through DisplayData. It then reports the page tag to analytics. SetUp reads
 * the navigation context first, so it must run once those parameters are available.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Mvx;
using Midlife.Core.ViewModels.DisplayData;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.Checklist
{
    public class ChecklistEndViewModel : BaseViewModel
    {
        private ChecklistEndDisplayData _displayData;
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IChecklistEndDisplayDataMapper _checklistEndDisplayDataMapper;

        public ChecklistEndDisplayData DisplayData
        {
            get => _displayData;
            private set => SetProperty(ref _displayData, value);
        }

        public ChecklistEndViewModel(IAnalyticsTracker analyticsTracker,
            IChecklistEndDisplayDataMapper checklistEndDisplayDataMapper)
        {
            _analyticsTracker = analyticsTracker;
            _checklistEndDisplayDataMapper = checklistEndDisplayDataMapper;
        }

        public async Task SetUp()
        {
            var navigationData = GetNavigationContext<ChecklistEndNavigationData>();

           DisplayData = await _checklistEndDisplayDataMapper.GetDisplayData(navigationData.ChecklistId, 
               navigationData.JourneySourceViewModel);
           // Analytics runs only after the mapper's task completes and DisplayData holds the new
           // page data.
           _analyticsTracker.ReportAppState(DisplayData.PageTag);
        }
    }
}
