using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The policy holder of a subscription, kept as the subscription service returns it.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class PolicyHolder
    {
    }
}
