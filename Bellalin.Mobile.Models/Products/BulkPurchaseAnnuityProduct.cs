/*
 * Extends the base product, as a data contract, with the last payment's details and a routing
 * policy identifier string.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products
{
    [DataContract]
    public class BulkPurchaseAnnuityProduct : Product
    {
        [DataMember]
        public LastPayment LastPayment { get; set; }

        [DataMember]
        public string RoutingPolicyIdentifier { get; set; }
    }
}
