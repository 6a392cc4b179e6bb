/*
 * Envelope that holds a PaymentDescriptions under a required Content member; the parameterless
 * constructor leaves Content null until it is set.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class PaymentDescriptionsContent
    {
        [DataMember(IsRequired = true)]
        public PaymentDescriptions Content { get; set; }

        public PaymentDescriptionsContent()
        {
        }
    }
}
