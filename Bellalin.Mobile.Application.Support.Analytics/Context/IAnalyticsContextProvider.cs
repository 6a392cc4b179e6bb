/*
 * Contract for sources that asynchronously supply analytics attributes as a key/value dictionary.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Application.Support.Analytics.Context
{
    public interface IAnalyticsContextProvider
    {
        Task<IDictionary<string, object>> GetContext();
    }
}
