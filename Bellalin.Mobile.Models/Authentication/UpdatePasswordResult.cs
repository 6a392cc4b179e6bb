using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Authentication
{
    /// <summary>
    /// Represents the result of a Update a password method.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class UpdatePasswordResult
    {
        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <value>The status.</value>
        public UpdatePasswordStatus Status { get; }

        /// <summary>
        /// Initializes a new instance of the UpdatePasswordResult class.
        /// </summary>
        /// <param name="status">A snapshot of the Update password result.</param>
        public UpdatePasswordResult(UpdatePasswordStatus status)
        {
            // Status is get-only and set only here, so a result never changes after it is built.
            Status = status;
        }
    }
}
