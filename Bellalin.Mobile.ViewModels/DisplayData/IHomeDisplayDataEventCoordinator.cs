/*
 * Declares an asynchronous coordinator that applies updates to a section collection for an event
 * passed as a plain object.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.DisplayData.Section;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IHomeDisplayDataEventCoordinator
    {
        Task PerformCollectionUpdatesForEvent(IDisplayDataSectionCollection sectionCollection, object eventObj);
    }
}
