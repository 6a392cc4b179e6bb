/*
 * Describes the platform account payload as a data contract, with each member bound to an explicit
 * JSON name such as accountNumber or subAccounts. Dates and status stay strings. The total value
 * is nullable, so a missing value stays null rather than becoming zero.
 */
namespace Bellalin.Mobile.Services.PlatformAccount.Model
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Bellalin.Mobile.Models;
    using Bellalin.Mobile.Models.Products;

    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class PlatformAccountResponse
    {
        [DataMember(Name = "accountNumber")]
        public string AccountNumber { get; set; }

        [DataMember(Name = "secureAccountNumber")]
        public string SecureAccountNumber { get; set; }

        [DataMember(Name = "isLoaded")]
        public bool IsLoaded { get; set; }

        [DataMember(Name = "productName")]
        public string ProductName { get; set; }

        [DataMember(Name = "productGroup")]
        public string ProductGroup { get; set; }

        [DataMember(Name = "scheme")]
        public Scheme Scheme { get; set; }

        [DataMember(Name = "status")]
        public string Status { get; set; }

        [DataMember(Name = "startDate")]
        public string StartDate { get; set; }

        [DataMember(Name = "totalAccountValue")]
        public decimal? TotalAccountValue { get; set; }

        [DataMember(Name = "isInBlackout")]
        public bool IsInBlackout { get; set; }

        [DataMember(Name = "subAccounts")]
        public IList<SubAccount> SubAccounts { get; set; }

        /// <summary>
        /// The wire name is DPALevel, in that exact casing, and differs from the property name.
        /// </summary>
        [DataMember(Name = "DPALevel")]
        public DpaLevel RequiredDpaLevel { get; set; }

        /// <summary>
        /// No Name is given, so the member name Workplace is used as the wire name.
        /// </summary>
        [DataMember]
        public Workplace Workplace { get; set; }
    }
}
