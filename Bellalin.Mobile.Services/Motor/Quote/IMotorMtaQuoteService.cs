using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Motor.Models;

namespace Bellalin.Mobile.Services.Motor.Quote
{
    /// <summary>
    /// Asks for a mid-term adjustment quote that replaces the vehicle on a motor policy.
    /// </summary>
    public interface IMotorMtaQuoteService
    {
        Task<ServiceResult<MotorMtaQuoteResult>> GenerateReplaceVehicleQuoteAsync(string policyNumber, string effectiveStartDate, UpdatedVehicle vehicle, CancellationToken cancellationToken);
    }
}
