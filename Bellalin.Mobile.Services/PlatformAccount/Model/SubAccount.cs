/*
 * Describes one sub account within a platform account payload. It holds its own identifiers,
 * product details, status, start date and nested valuation, each bound to a camel-case JSON name.
 */
namespace Bellalin.Mobile.Services.PlatformAccount.Model
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Bellalin.Mobile.Models.Products;

    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class SubAccount : SynchronizedItem
    {
        [DataMember(Name = "accountNumber")]
        public string AccountNumber { get; set; }

        [DataMember(Name = "secureAccountNumber")]
        public string SecureAccountNumber { get; set; }

        [DataMember(Name = "productName")]
        public string ProductName { get; set; }

        [DataMember(Name = "productGroup")]
        public string ProductGroup { get; set; }

        [DataMember(Name = "status")]
        public string Status { get; set; }

        /// <summary>
        /// The start date is kept as a string, so any parsing happens wherever it is consumed.
        /// </summary>
        [DataMember(Name = "startDate")]
        public string StartDate { get; set; }

        [DataMember(Name = "valuation")]
        public Valuation Valuation { get; set; }
    }
}
