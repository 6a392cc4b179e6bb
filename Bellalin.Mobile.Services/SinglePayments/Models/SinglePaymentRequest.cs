/*
 * Payload sent to make a single payment: employment and residential status, amount, source of
 * funds with an "other" text, a list of Fund allocations, and optional occupation, income, bank
 * account, roll number, address and nested PaymentRequest. The constructor sets every property
 * from its arguments, taking the six required members by position and defaulting the rest to null.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Payment;

namespace Bellalin.Mobile.Services.SinglePayments.Models
{
    /// <summary>
    /// Payload that is sent to make a single payment
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class SinglePaymentRequest
    {
        [DataMember(Name = "employmentStatus", IsRequired = true)]
        public string EmploymentStatus { get; set; }

        [DataMember(Name = "residentialStatus", IsRequired = true)]
        public string ResidentialStatus { get; set; }

        [DataMember(Name = "amount", IsRequired = true)]
        public decimal Amount { get; set; }

        [DataMember(Name = "sourceOfFunds", IsRequired = true)]
        public string SourceOfFunds { get; set; }

        /// <summary>
        /// Each Fund carries its own required name and allocation members; the constructor stores
        /// the list reference it is given.
        /// </summary>
        [DataMember(Name = "funds", IsRequired = true)]
        public IList<Fund> Funds { get; set; }

        [DataMember(Name = "otherSourceOfFund", IsRequired = true)]
        public string OtherSourceOfFund { get; set; }

        [DataMember(Name = "occupation", IsRequired = false)]
        public string Occupation { get; set; }

        /// <summary>
        /// Nullable, so an omitted income stays null instead of being sent as 0.
        /// </summary>
        [DataMember(Name = "income", IsRequired = false)]
        public decimal? Income { get; set; }

        /// <summary>
        /// Set from the constructor's accountHolderName argument but sent under the name
        /// "accountName".
        /// </summary>
        [DataMember(Name = "accountName", IsRequired = false)]
        public string AccountName { get; set; }

        [DataMember(Name = "sortCode", IsRequired = false)]
        public string SortCode { get; set; }

        [DataMember(Name = "accountNumber", IsRequired = false)]
        public string AccountNumber { get; set; }
        
        [DataMember(Name = "buildingSocietyRollNumber", IsRequired = false)]
        public string BuildingSocietyRollNumber { get; set; }

        [DataMember(Name = "toAddress", IsRequired = false)]
        public string ToAddress { get; set; }

        /// <summary>
        /// Nested payment details sent under "payment", the same member name that
        /// NativeSinglePaymentResponse reads back.
        /// </summary>
        [DataMember(Name = "payment", IsRequired = false)]
        public PaymentRequest PaymentRequest { get; set; }

        public SinglePaymentRequest(string employmentStatus,
            string residentialStatus,
            decimal amount,
            string sourceOfFunds,
            IList<Fund> funds,
            string otherSourceOfFund,
            string occupation = null,
            decimal? income = null,
            string accountHolderName = null,
            string sortCode = null,
            string accountNumber = null,
            string buildingSocietyRollNumber = null,
            string toAddress = null,
            PaymentRequest paymentRequest = null)
        {
            EmploymentStatus = employmentStatus;
            ResidentialStatus = residentialStatus;
            Amount = amount;
            SourceOfFunds = sourceOfFunds;
            Funds = funds;
            OtherSourceOfFund = otherSourceOfFund;
            Occupation = occupation;
            Income = income;
            AccountName = accountHolderName;
            SortCode = sortCode;
            AccountNumber = accountNumber;
            BuildingSocietyRollNumber = buildingSocietyRollNumber;
            ToAddress = toAddress;
            PaymentRequest = paymentRequest;
        }
    }
}
