/*
 * Routes an event to a section updater chosen by the name of the event's runtime type, which then
 * updates the given section collection.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.ViewModels.DisplayData.Section;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public class HomeDisplayDataEventCoordinator : IHomeDisplayDataEventCoordinator
    {
        private readonly ILazyResolver<ISectionUpdater> _lazyResolver;

        public HomeDisplayDataEventCoordinator(ILazyResolver<ISectionUpdater> lazyResolver)
        {
            _lazyResolver = lazyResolver;
        }

        /// <summary>
        /// Events whose type name has no resolvable updater are ignored; eventObj must not be null,
        /// because its type is read first.
        /// </summary>
        public async Task PerformCollectionUpdatesForEvent(IDisplayDataSectionCollection sectionCollection, object eventObj)
        {
            var eventName = eventObj.GetType().Name;
            if (_lazyResolver.CanResolve(eventName))
            {
                var updater = _lazyResolver.Resolve(eventName);
                await updater.PerformUpdate(sectionCollection, eventObj);
            }
        }
    }
}
