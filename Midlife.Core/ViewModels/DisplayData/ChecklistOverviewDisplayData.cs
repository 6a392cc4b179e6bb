/*
 * Read-only holder for a checklist overview page: a title, the display items to list and a page
 * tag, all set once in the constructor with no checks.
 */
using System.Collections.Generic;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Midlife.Core.ViewModels.DisplayData
{
    public class ChecklistOverviewDisplayData
    {
        public string Title { get; }
        public IList<BaseDisplayData> ChecklistDisplayData { get; }
        public string PageTag { get; }

        public ChecklistOverviewDisplayData(string title, IList<BaseDisplayData> checklistDisplayData, string pageTag)
        {
            Title = title;
            ChecklistDisplayData = checklistDisplayData;
            PageTag = pageTag;
        }
    }
}
