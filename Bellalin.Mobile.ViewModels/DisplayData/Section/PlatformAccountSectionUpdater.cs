/*
 * Passes platform account retrieval events to the product section item updater, which updates that
 * account within the section collection. A success event supplies the retrieved account. Any other
 * event is treated as a failure event, and its account is passed on the same way, so both outcomes
 * update the collection.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Events;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class PlatformAccountSectionUpdater : ISectionUpdater
    {
        private readonly IProductSectionItemUpdater _productSectionItemUpdater;

        public PlatformAccountSectionUpdater(IProductSectionItemUpdater productSectionItemUpdater)
        {
            _productSectionItemUpdater = productSectionItemUpdater;
        }

        public Task PerformUpdate(IDisplayDataSectionCollection sectionCollection, object eventObj)
        {
            if (eventObj is PlatformAccountRetrievalSuccessEvent retrievalSuccessEvent)
            {
                var account = retrievalSuccessEvent.AccountRetrieved;
                _productSectionItemUpdater.UpdateAccount(sectionCollection, account);
            }
            else
            {
                // Any event that is not a success event is assumed to be a failure event here, and
                // the cast throws InvalidCastException for any other type.
                var failedEvent = (PlatformAccountRetrievalFailedEvent) eventObj;
                var account = failedEvent.Account;
                _productSectionItemUpdater.UpdateAccount(sectionCollection, account);
            }

            // The update runs synchronously, so an already completed task is returned.
            return Task.CompletedTask;
        }
    }
}
