/*
 * Maps an integer payment frequency code to a Frequency value.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Services.Support.Products.Populator
{
    public interface IPaymentFrequencyConverter
    {
        Frequency GetPaymentFrequency(int paymentFrequency);
    }
}
