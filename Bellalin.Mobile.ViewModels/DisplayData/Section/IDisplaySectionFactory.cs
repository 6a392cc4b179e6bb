/*
 * Declares an asynchronous factory that produces a list of display data sections.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public interface IDisplaySectionFactory
    {
        Task<IList<DisplayDataSection>> CreateSection();
    }
}
