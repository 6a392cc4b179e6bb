using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Authentication
{
    /// <summary>
    /// Represents the result of a 'Forgotten Password' request.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ForgottenPasswordResult
    {
        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <value>The status.</value>
        public ForgottenPasswordStatus Status { get; }

        /// <summary>
        /// Initializes a new instance of the ForgottenPasswordResult class.
        /// </summary>
        /// <param name="status">A snapshot of the forgotten password result.</param>
        public ForgottenPasswordResult(ForgottenPasswordStatus status)
        {
            // Status is get-only and set only here, so a result never changes after it is built.
            Status = status;
        }
    }
}
