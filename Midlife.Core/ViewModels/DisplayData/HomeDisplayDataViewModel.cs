/*
 * Builds the home screen's sections by asking each supplied factory in turn for one and keeping
 * the non-null results in factory order. Initialize must be awaited before
 * DisplayDataSectionCollection is read, since the property stays null until then.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Repositories;

namespace Midlife.Core.ViewModels.DisplayData
{
    public class HomeDisplayDataViewModel : IHomeDisplayDataViewModel
    {
        private IList<IDisplayDataSectionFactory> _sectionFactories;

        public IDisplayDataSectionCollection DisplayDataSectionCollection { get; private set; }

        public async Task Initialize(IList<IDisplayDataSectionFactory> sectionFactories)
        {
            _sectionFactories = sectionFactories;
            DisplayDataSectionCollection = await GetSections();
        }

        private async Task<IDisplayDataSectionCollection> GetSections()
        {
            var sections = new List<DisplayDataSection>();

            foreach (var factory in _sectionFactories)
            {
                DisplayDataSection section = await factory.CreateSection();
                // A factory may return null to leave its section out, so a null result is skipped
                // rather than stored.
                if (section != null)
                {
                    sections.Add(section);
                }
            }

            return new DisplayDataSectionCollection(sections);
        }
    }
}
