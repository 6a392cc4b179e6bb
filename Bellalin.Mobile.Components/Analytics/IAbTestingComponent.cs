/*
 * Contract for asynchronously fetching A/B testing data for a location, with optional extra
 * key/value pairs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Analytics
{
    public interface IAbTestingComponent
    {
        Task<string> GetAbTestingData(string abLocation, IDictionary<string, object> additionalData = null);
    }
}
