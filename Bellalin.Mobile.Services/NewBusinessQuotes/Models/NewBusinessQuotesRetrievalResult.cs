/*
 * Immutable retrieval result built once by NewBusinessQuotesResponseMapper: the quote lists and
 * principal policy holder pass through from the reply unchanged, while the messages arrive already
 * mapped into CustomerMessage items.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Customer.Messages;
using Bellalin.Mobile.Models.NewBusinessQuotes;

namespace Bellalin.Mobile.Services.NewBusinessQuotes.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class NewBusinessQuotesRetrievalResult
    {
        public IList<MotorNewBusinessQuote>? MotorQuotes { get; }
        public IList<HomeNewBusinessQuote>? HomeQuotes { get; }
        public IList<TravelNewBusinessQuote>? TravelQuotes { get; }
        public PrincipalPolicyHolder? PrincipalPolicyHolder { get; }
        /// <summary>
        /// Declared non-nullable, unlike the other members; the mapper fills it from the customer
        /// messages mapper rather than straight from the reply.
        /// </summary>
        public IList<CustomerMessage> CustomerMessages { get; }

        public NewBusinessQuotesRetrievalResult(IList<MotorNewBusinessQuote>? motorQuotes, IList<HomeNewBusinessQuote>? homeQuotes,
            IList<TravelNewBusinessQuote>? travelQuotes, PrincipalPolicyHolder? principalPolicyHolder,
            IList<CustomerMessage> customerMessages)
        {
            MotorQuotes = motorQuotes;
            HomeQuotes = homeQuotes;
            TravelQuotes = travelQuotes;
            PrincipalPolicyHolder = principalPolicyHolder;
            CustomerMessages = customerMessages;
        }
    }
}
