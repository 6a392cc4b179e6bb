using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Customer.Models
{
    /// <summary>
    /// The policy support result.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class PolicySupportResult
    {
        /// <summary>
        /// Gets the phone number.
        /// </summary>
        /// <value>
        /// The phone number.
        /// </value>
        public string PhoneNumber { get; }

        /// <summary>
        /// Gets the support times.
        /// </summary>
        /// <value>
        /// The support times.
        /// </value>
        public IList<BusinessHours> SupportTimes { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PolicySupportResult"/> class.
        /// </summary>
        /// <param name="phoneNumber">The phone number.</param>
        /// <param name="supportTimes">The support times.</param>
        public PolicySupportResult(string phoneNumber, IList<BusinessHours> supportTimes)
        {
            // The phone number and hours list are stored as received, with no validation. Either
            // may be null or empty if the mapper passes them that way, so display code must handle
            // both cases.
            PhoneNumber = phoneNumber;
            SupportTimes = supportTimes;
        }
    }
}
