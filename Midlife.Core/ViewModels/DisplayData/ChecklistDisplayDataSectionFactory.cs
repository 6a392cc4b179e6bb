/*
 * Builds the checklist section for a display-data screen by awaiting the checklist mapper's items
 * and wrapping them, unchanged, in a section tagged as the checklist type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.DisplayData;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.DisplayData
{
    public class ChecklistDisplayDataSectionFactory : IDisplayDataSectionFactory
    {
        private readonly IChecklistDisplayDataMapper _mapper;

        public ChecklistDisplayDataSectionFactory(IChecklistDisplayDataMapper mapper)
        {
            _mapper = mapper;
        }

        public async Task<DisplayDataSection> CreateSection()
        {
            // The mapper's list is stored as is, with no null check.
            IList<BaseDisplayData> displayData = await _mapper.GetDisplayData();
            return new DisplayDataSection(displayData, DisplayDataSectionType.Checklist);
        }
    }
}
