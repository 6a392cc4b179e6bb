/*
 * Asks the A/B testing component for the group assigned at a location and wraps the answer in a
 * service result. A group that passes IsNotNullOrEmpty becomes an AbTestingResult; anything else
 * becomes an UnknownServiceError.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Analytics;
using Bellalin.Mobile.Services.AbTesting.Models;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Application.Support.Extensions;
using System.Collections.Generic;

namespace Bellalin.Mobile.Services.AbTesting
{
    public class AbTestingService : IAbTestingService
    {
        private readonly IAbTestingComponent _abTestingComponent;

        public AbTestingService(IAbTestingComponent abTestingComponent)
        {
            _abTestingComponent = abTestingComponent;
        }

        public async Task<ServiceResult<AbTestingResult>> GetAbTestingData(string abLocation, IDictionary<string, object> additionalData = null)
        {
            var result = await _abTestingComponent.GetAbTestingData(abLocation, additionalData);

            // A null or empty group from the component counts as a failure, not as a result with
            // no group; for example, a returned "B" gives Group "B".
            return result.IsNotNullOrEmpty() ?
                new ServiceResult<AbTestingResult>(new AbTestingResult(result)) :
                new ServiceResult<AbTestingResult>(new UnknownServiceError());
        }
    }
}
