/*
 * Builds one vehicle-replacement quote step by step in a single mutable quote object, then has the
 * server price it and accept it. StartNewQuote resets the quote; UpdateDateOfChange,
 * LookupVehicle, UpdateSelectedVehicle and UpdateVehicleValue fill it in; GenerateQuote sends it
 * and stores the returned sequence number and premiums; AcceptQuote sends that sequence number
 * back. Service errors are turned into domain errors by the mapper and returned inside a Result
 * instead of being thrown. On acceptance, the change date is recorded against the outgoing
 * registration in a dictionary held by the instance, which the pending-replacement queries compare
 * with today's date.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Motor.Models;
using Bellalin.Mobile.Services.Motor.Quote;
using Bellalin.Mobile.Services.Motor.VehicleLookup;

namespace Bellalin.Mobile.Behaviors.ReplaceVehicle
{
    /// <summary>
    /// Keeps the quote being built in this instance: the policy and current vehicle, the date of
    /// change, the vehicle found by lookup and its value, then the quote the server makes. An
    /// accepted quote is kept as a pending replacement of the current registration until its date.
    /// </summary>
    public class ReplaceVehicleBehavior : IReplaceVehicleBehavior
    {
        /// <summary>
        /// The pending-state check parses stored dates with this exact format. A date given to
        /// UpdateDateOfChange in any other format is still stored on acceptance, but it reads back
        /// as NoReplacement.
        /// </summary>
        private const string DateOfChangeFormat = "yyyy-MM-dd";

        private readonly IVehicleLookupService _vehicleLookupService;
        private readonly IMotorMtaQuoteService _motorMtaQuoteService;
        private readonly IMtaQuoteAcceptanceService _mtaQuoteAcceptanceService;
        private readonly IServiceToDomainErrorMapper _errorMapper;
        /// <summary>
        /// Keys are outgoing registrations and are compared ignoring case, so registrations that
        /// differ only in letter case share one entry. A later acceptance for the same registration
        /// overwrites the earlier date.
        /// </summary>
        private readonly IDictionary<string, string> _pendingReplacementDates = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// StartNewQuote replaces this object as a whole, and every other step changes it in place.
        /// GetQuote hands out this same reference, so a caller sees later changes to it.
        /// </summary>
        private ReplaceVehicleQuote _quote = new ReplaceVehicleQuote();

        public ReplaceVehicleBehavior(IVehicleLookupService vehicleLookupService,
                                      IMotorMtaQuoteService motorMtaQuoteService,
                                      IMtaQuoteAcceptanceService mtaQuoteAcceptanceService,
                                      IServiceToDomainErrorMapper errorMapper)
        {
            _vehicleLookupService = vehicleLookupService;
            _motorMtaQuoteService = motorMtaQuoteService;
            _mtaQuoteAcceptanceService = mtaQuoteAcceptanceService;
            _errorMapper = errorMapper;
        }

        public Task StartNewQuote(string policyNumber, string currentRegistrationNumber)
        {
            // Starting from a fresh object stops the selected vehicle, sequence number and
            // premiums of an earlier flow from carrying into this one.
            _quote = new ReplaceVehicleQuote
            {
                PolicyNumber = policyNumber,
                CurrentRegistrationNumber = currentRegistrationNumber
            };
            return Task.CompletedTask;
        }

        public Task UpdateDateOfChange(string dateOfChange)
        {
            // The text is stored without validation. It is sent as the change date and, after
            // acceptance, becomes the pending replacement date.
            _quote.DateOfChange = dateOfChange;
            return Task.CompletedTask;
        }

        public async Task<Result<VehicleLookupResult>> LookupVehicle(string registrationNumber, CancellationToken token)
        {
            var lookup = await _vehicleLookupService.GetVehiclesAsync(registrationNumber, token);
            // On failure the vehicles returned by an earlier lookup are kept.
            if (lookup.Error != null)
            {
                return new Result<VehicleLookupResult>(_errorMapper.MapServiceError(lookup.Error));
            }

            // A reply without ResultData sets the vehicles to null, and the result then wraps
            // null.
            _quote.ReturnedVehicles = lookup.ResultData?.Vehicles;
            return new Result<VehicleLookupResult>(new VehicleLookupResult(_quote.ReturnedVehicles));
        }

        public Task<ReplaceVehicleQuote> GetQuote() => Task.FromResult(_quote);

        public Task UpdateSelectedVehicle(Vehicle selectedVehicle)
        {
            _quote.SelectedVehicle = selectedVehicle;
            return Task.CompletedTask;
        }

        public Task UpdateVehicleValue(string vehicleValue)
        {
            _quote.ValueOfVehicle = vehicleValue;
            return Task.CompletedTask;
        }

        /// <summary>
        /// The quote is sent with whatever the earlier steps stored. Any field that was never set
        /// goes to the service as null.
        /// </summary>
        public async Task<Result<MotorMtaQuoteResult>> GenerateQuote(CancellationToken token)
        {
            // When no vehicle has been selected, the new registration is sent as null.
            var vehicle = new UpdatedVehicle
            {
                OriginalRegistrationNumber = _quote.CurrentRegistrationNumber,
                NewRegistrationNumber = _quote.SelectedVehicle?.RegistrationNumber,
                ApproximateValue = _quote.ValueOfVehicle,
                ChangeDate = _quote.DateOfChange
            };

            var quoteResult = await _motorMtaQuoteService.GenerateReplaceVehicleQuoteAsync(_quote.PolicyNumber, _quote.DateOfChange, vehicle, token);
            if (quoteResult.Error != null)
            {
                return new Result<MotorMtaQuoteResult>(_errorMapper.MapServiceError(quoteResult.Error));
            }

            // If the call succeeds but returns no quote, the stored sequence number and premiums
            // keep their earlier values, and the result wraps null.
            var mtaQuote = quoteResult.ResultData?.Quote;
            if (mtaQuote != null)
            {
                // AcceptQuote sends this number back, so a successful GenerateQuote has to come
                // before acceptance.
                _quote.QuoteSequenceNumber = mtaQuote.QuoteSequenceNumber;
                _quote.ChangeInPremium = mtaQuote.ChangeInPremium;
                // The invariant culture keeps the decimal point a dot whatever the device's
                // language, so 12.5 is stored as "12.5". The installments use ?. so a missing
                // value stays null.
                _quote.NewPremium = mtaQuote.NewPremium.ToString(CultureInfo.InvariantCulture);
                _quote.CurrentInstallment = mtaQuote.CurrentInstallment?.ToString(CultureInfo.InvariantCulture);
                _quote.NewInstallment = mtaQuote.NewInstallment?.ToString(CultureInfo.InvariantCulture);
            }

            return new Result<MotorMtaQuoteResult>(new MotorMtaQuoteResult(mtaQuote));
        }

        public async Task<Result> AcceptQuote(CancellationToken token)
        {
            // The sequence number is the one stored by the last GenerateQuote that returned a
            // quote.
            var acceptance = await _mtaQuoteAcceptanceService.AcceptMtaQuote(_quote.PolicyNumber, _quote.QuoteSequenceNumber, token);
            if (acceptance.Error != null)
            {
                return new Result(_errorMapper.MapServiceError(acceptance.Error));
            }

            // A reply that does not confirm the acceptance is a failure like any other.
            if (acceptance.ResultData?.Accepted != true)
            {
                // The unknown error goes through the same mapper, so the caller gets the same kind
                // of domain error as for a service failure.
                return new Result(_errorMapper.MapServiceError(new UnknownServiceError()));
            }

            // The entry is keyed by the current registration, not the new one, so later queries
            // ask about the outgoing vehicle.
            _pendingReplacementDates[_quote.CurrentRegistrationNumber] = _quote.DateOfChange;
            return new Result();
        }

        /// <summary>
        /// Only null, empty or whitespace-only text is rejected; no registration format is checked.
        /// </summary>
        public bool IsValidRegistration(string registration)
            => !string.IsNullOrWhiteSpace(registration);

        public bool HasPendingVehicleReplacement(string registrationNumber)
            => GetPendingVehicleReplacementState(registrationNumber) != VehicleReplacementState.NoReplacement;

        /// <summary>
        /// Any non-null product counts as eligible.
        /// </summary>
        public bool IsEligibleForVehicleReplacement(MotorProduct product)
            => product != null;

        /// <summary>
        /// A replacement whose date has passed, or whose date cannot be read, is no longer pending.
        /// </summary>
        public VehicleReplacementState GetPendingVehicleReplacementState(string registrationNumber)
        {
            // The null check comes first because Dictionary.TryGetValue throws on a null key. A
            // missing entry and an unparsable date both end as NoReplacement.
            if (registrationNumber == null
                || !_pendingReplacementDates.TryGetValue(registrationNumber, out var dateOfChange)
                || !DateTime.TryParseExact(dateOfChange, DateOfChangeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                return VehicleReplacementState.NoReplacement;
            }

            // The stored date is compared with local DateTime.Today. A date equal to today gives
            // TodaysReplacement, tomorrow gives FutureReplacement, and yesterday gives
            // NoReplacement.
            return date.Date == DateTime.Today ? VehicleReplacementState.TodaysReplacement
                : date.Date > DateTime.Today ? VehicleReplacementState.FutureReplacement
                : VehicleReplacementState.NoReplacement;
        }

        /// <summary>
        /// The indexer cannot miss, because HasPendingVehicleReplacement is true only when the key
        /// exists. The date comes back as the raw string that was stored.
        /// </summary>
        public string GetVehicleReplacementDate(string registrationNumber)
            => HasPendingVehicleReplacement(registrationNumber) ? _pendingReplacementDates[registrationNumber] : null;
    }
}
