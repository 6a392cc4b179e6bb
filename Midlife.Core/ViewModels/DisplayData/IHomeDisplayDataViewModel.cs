/*
 * Declares a home view model that exposes a section collection and an asynchronous Initialize
 * method taking a list of section factories.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Midlife.Core.ViewModels.DisplayData;

namespace Midlife.Core.ViewModels.DisplayData
{
    public interface IHomeDisplayDataViewModel
    {
        IDisplayDataSectionCollection DisplayDataSectionCollection { get; }

        Task Initialize(IList<IDisplayDataSectionFactory> sectionFactories);
    }
}
