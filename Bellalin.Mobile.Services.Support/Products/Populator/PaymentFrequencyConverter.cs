using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    /// <summary>
    /// The server sends a payment frequency as the number of its <see cref="Frequency"/> member;
    /// numbers it does not name read as Unknown.
    /// </summary>
    public class PaymentFrequencyConverter : IPaymentFrequencyConverter
    {
        public Frequency GetPaymentFrequency(int paymentFrequency) =>
            System.Enum.IsDefined(typeof(Frequency), paymentFrequency) ? (Frequency)paymentFrequency : Frequency.Unknown;
    }
}
