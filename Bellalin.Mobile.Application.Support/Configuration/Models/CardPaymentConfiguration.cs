using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Models
{
    [DataContract]
    public class CardPaymentConfiguration
    {
        /// <summary>
        /// Where the payment provider returns the customer after a card payment.
        /// </summary>
        [DataMember]
        public string RedirectUrl { get; set; }
    }
}
