/*
 * Declares an asynchronous update of a section collection for an event passed as a plain object.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public interface ISectionUpdater
    {
        Task PerformUpdate(IDisplayDataSectionCollection sectionCollection, object eventObj);
    }
}
