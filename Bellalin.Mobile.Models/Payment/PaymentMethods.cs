/*
 * Settable provider, provider data and client key, the same three values that
 * GetAvailablePaymentMethodsResult holds alongside its capture flags.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Payment
{
    [ExcludeFromCodeCoverage]
    public sealed class PaymentMethods
    {
        public string ClientKey { get; set; }
        
        public PaymentServiceProvider PaymentServiceProvider { get; set; }
        
        public string PaymentServiceProviderData { get; set; }
    }
}
