using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products
{
    /// <summary>
    /// Data contract holding the type of no-claims discount and its years.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class NoClaimsDiscount
    {
        /// <summary>
        /// The type of the No claims discount.
        /// </summary>
        [DataMember]
        public NoClaimsDiscountType NoClaimsDiscountType { get; set; }

        /// <summary>
        /// The number of years that the no claims discount has been enforced.
        /// </summary>
        [DataMember]
        public int NumberOfYears { get; set; }
    }
}
