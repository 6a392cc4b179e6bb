using Bellalin.Mobile.Services.Authentication.Registration;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Result of an attempt made by the application to validate the users personal details
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class CustomerValidationResult
    {
        /// <summary>
        /// The status of the validation request.
        /// </summary>
        public CustomerValidationStatus CustomerValidationStatus { get; }

        /// <summary>
        /// Creates an instance of the <see cref="CustomerValidationResult"/> using the provided <see cref="CustomerValidationStatus"/>
        /// </summary>
        /// <param name="customerValidationStatus">The <see cref="CustomerValidationStatus"/> of the request</param>
        public CustomerValidationResult(CustomerValidationStatus customerValidationStatus)
        {
            // The status is fixed when the result is created.
            CustomerValidationStatus = customerValidationStatus;
        }
    }
}
