/*
 * Describes one fund holding with its unit price, units, name and value. Name and value serialize
 * under the contract names FundName and FundValue.
 */
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products
{
    [DataContract]
    public class PensionFund
    {
        [DataMember]
        public decimal UnitPrice { get; set; }

        [DataMember(Name = "FundName")]
        public string Name { get; set; }

        /// <summary>
        /// Units is a double while the price and value are decimals.
        /// </summary>
        [DataMember]
        public double Units { get; set; }

        [DataMember(Name = "FundValue")]
        public decimal? Value { get; set; }
    }
}
