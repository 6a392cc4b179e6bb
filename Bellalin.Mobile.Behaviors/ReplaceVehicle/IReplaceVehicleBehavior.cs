/*
 * Runs a vehicle replacement through asynchronous quote steps: starting a quote, setting the
 * change date, vehicle and value, looking up registrations, and generating and accepting the
 * quote. Synchronous checks cover registration validity, eligibility of a MotorProduct and pending
 * replacements by registration.
 */
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Repositories.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.ReplaceVehicle
{
    public enum VehicleReplacementState
    {
        /// <summary>
        /// NoReplacement is the zero value, so default(VehicleReplacementState) is NoReplacement.
        /// </summary>
        NoReplacement,
        FutureReplacement,
        TodaysReplacement,
    }
    
    public interface IReplaceVehicleBehavior
    {
        Task StartNewQuote(string policyNumber, string currentRegistrationNumber);

        Task UpdateDateOfChange(string dateOfChange);

        /// <summary>
        /// Lookup, quote generation and acceptance each take a CancellationToken with no default.
        /// </summary>
        Task<Result<VehicleLookupResult>> LookupVehicle(string registrationNumber, CancellationToken token);

        Task<ReplaceVehicleQuote> GetQuote();

        Task UpdateSelectedVehicle(Vehicle selectedVehicle);

        Task UpdateVehicleValue(string vehicleValue);

        Task<Result<MotorMtaQuoteResult>> GenerateQuote(CancellationToken token);

        Task<Result> AcceptQuote(CancellationToken token);

        bool IsValidRegistration(string registration);

        bool HasPendingVehicleReplacement(string registrationNumber);

        bool IsEligibleForVehicleReplacement(MotorProduct product);

        VehicleReplacementState GetPendingVehicleReplacementState(string registrationNumber);

        /// <summary>
        /// Returns the replacement date as a string, not as a DateTime.
        /// </summary>
        string GetVehicleReplacementDate(string registrationNumber);
    }
}
