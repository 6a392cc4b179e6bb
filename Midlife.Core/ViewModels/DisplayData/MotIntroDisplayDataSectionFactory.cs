/*
 * Creates the introduction section, which holds exactly one item: the display data returned by the
 * intro mapper.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.DisplayData;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.DisplayData
{
    public class MotIntroDisplayDataSectionFactory : IDisplayDataSectionFactory
    {
        private readonly IMotIntroDisplayDataMapper _introDisplayDataMapper;

        public MotIntroDisplayDataSectionFactory(IMotIntroDisplayDataMapper introDisplayDataMapper)
        {
            _introDisplayDataMapper = introDisplayDataMapper;
        }

        public async Task<DisplayDataSection> CreateSection()
        {
            BaseDisplayData introDisplayData = await _introDisplayDataMapper.GetDisplayData();
            // A null from the mapper is still wrapped as a one-item list, so this factory never
            // returns a null section.
            return new DisplayDataSection(new List<BaseDisplayData> {introDisplayData}, DisplayDataSectionType.MotIntroduction);
        }
    }
}
