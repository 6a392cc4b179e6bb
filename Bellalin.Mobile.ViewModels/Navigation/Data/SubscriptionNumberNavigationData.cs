/*
 * Property bag holding only a subscription number string.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public class SubscriptionNumberNavigationData
    {
        public string SubscriptionNumber { get; set; }
    }
}
