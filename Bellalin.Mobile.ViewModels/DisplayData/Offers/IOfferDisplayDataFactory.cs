/*
 * Declares an asynchronous factory that returns the offer display data list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    public interface IOfferDisplayDataFactory
    {
        Task<IList<BaseDisplayData>> GetDisplayData();
    }
}
