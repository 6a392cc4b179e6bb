/*
 * Turns the stored single payment session into the server's SinglePaymentRequest. It translates
 * the employment, residency and fund source answers shown to the user into server codes, builds
 * the fund list, and attaches an optional card PaymentRequest. PaymentBehavior calls it after
 * PaymentRequestCreator, so both read the same session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.SinglePayments.Models;
using Bellalin.Mobile.Models.Payment;
using Fund = Bellalin.Mobile.Services.SinglePayments.Models.Fund;
using SinglePaymentRequest = Bellalin.Mobile.Services.SinglePayments.Models.SinglePaymentRequest;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public class SinglePaymentRequestCreator : ISinglePaymentRequestCreator
    {
        /// <summary>
        /// An investment approach is sent as a single fund holding the whole payment, so this is
        /// 100 percent.
        /// </summary>
        private static readonly decimal InvestmentApproachAllocation = 100;
        /// <summary>
        /// Keys must match the displayed answer text exactly. Any other text, including a change in
        /// case, maps to "Unknown".
        /// </summary>
        private static readonly IDictionary<string, string> EmploymentRequestMappings = new Dictionary<string, string>
        {
            { "Employed (full or part time)", "Employed" },
            { "Self employed", "SelfEmployed" },
            { "Unemployed / Not working", "Unemployed" }
        };

        private static readonly IDictionary<string, string> ResidencyRequestMappings = new Dictionary<string, string>
        {
            { "I live permanently in the UK", "PermanentUkResident" },
            { "I am a crown servant or the husband, wife or civil partner of a crown servant", "CrownServant" },
            { "I do not live in the UK", "NonUkResident" }
        };

        private static readonly IDictionary<string, string> FundSourceRequestMappings = new Dictionary<string, string>
        {
            { "Inheritance", "Inheritance" },
            { "Salary", "Salary" },
            { "Gift", "Gift" },
            { "Divorce Settlement", "DivorceSettlement" },
            { "Lottery/Betting Win", "Lottery" },
            { "House Sale", "HouseSale" },
            { "Profits from a company/shares", "Profits" },
            { "Redundancy", "Redundancy" },
            { "Retirement Fund", "RetirementFund" }
        };

        private const string RequestMappingUnknown = "Unknown";
        private const string RequestMappingOther = "Other";
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;

        public SinglePaymentRequestCreator(ISynchronousBasicRepository<SinglePaymentSession> sessionRepository)
        {
            _sessionRepository = sessionRepository;
        }

        public SinglePaymentRequest CreateRequest(PaymentRequest paymentRequest = null)
        {
            var sessionModel = _sessionRepository.Get<SinglePaymentSession>();

            // EmploymentStatus must not be null, because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key; the same holds for the two lookups below.
            if (!EmploymentRequestMappings.TryGetValue(sessionModel.EmploymentStatus, out var employmentRequestMapping))
            {
                employmentRequestMapping = RequestMappingUnknown;
            }

            if (!ResidencyRequestMappings.TryGetValue(sessionModel.ResidencyStatus, out var residencyRequestMapping))
            {
                residencyRequestMapping = RequestMappingUnknown;
            }

            if (!FundSourceRequestMappings.TryGetValue(sessionModel.FundSource, out var fundSourceRequestMapping))
            {
                // Any fund source without a mapping, such as free text, is sent as "Other".
                fundSourceRequestMapping = RequestMappingOther;
            }

            // A salary of zero, including 0.00, is sent as null, so no income is reported; 35000
            // is sent as 35000.
            var annualSalary = sessionModel.AnnualSalary.Equals(decimal.Zero) ? (decimal?) null : sessionModel.AnnualSalary;

            IList<Fund> fundList;

            // With no investment approach, the funds come from the user's own allocations; if
            // FundAllocations is null, fundList is null too.
            if (string.IsNullOrEmpty(sessionModel.InvestmentApproach))
            {
                // For a "MyMoney" pension the entered percentage is sent. Other products send the
                // suggested allocation, where a missing value becomes 0 after casting.
                fundList = sessionModel.PensionProduct.IsPensionWithProvider("MyMoney")
                    ? sessionModel.FundAllocations?.Select(allocation => new Fund(name: allocation.FundName, allocation: allocation.AllocatedPercentage)).ToList()
                    : sessionModel.FundAllocations?.Select(allocation => new Fund(name: allocation.FundName, allocation: (decimal) allocation.SuggestedAllocation.GetValueOrDefault())).ToList();
            }
            else
            {
                fundList = new List<Fund> { new Fund(name: sessionModel.InvestmentApproach, allocation: InvestmentApproachAllocation) };
            }

            return new SinglePaymentRequest(
                employmentStatus: employmentRequestMapping,
                residentialStatus: residencyRequestMapping,
                amount: sessionModel.PaymentAmount,
                sourceOfFunds: fundSourceRequestMapping,
                funds: fundList,
                otherSourceOfFund: sessionModel.FundSource,
                occupation: sessionModel.CurrentOccupation,
                income: annualSalary,
                accountHolderName: sessionModel.AccountHolderName,
                sortCode: sessionModel.SortCode,
                accountNumber: sessionModel.AccountNumber,
                buildingSocietyRollNumber: sessionModel.BuildingSocietyNumber,
                paymentRequest: paymentRequest
            );
        }
    }
}
