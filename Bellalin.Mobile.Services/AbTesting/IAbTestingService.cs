/*
 * Contract for fetching the A/B group for a named location, passing optional extra data through to
 * the lookup.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.AbTesting.Models;

namespace Bellalin.Mobile.Services.AbTesting
{
    public interface IAbTestingService
    {
        Task<ServiceResult<AbTestingResult>> GetAbTestingData(string abLocation, IDictionary<string, object> additionalData = null);
    }
}
