using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Account.Models
{
    /// <summary>
    /// Result model for update multi factor authentication Request.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class UpdateMfaPreferenceResult
    {
        /// <summary>
        /// Shows the status of the update request.
        /// </summary>
        public UpdateMfaPreferenceStatus Status { get; }
        
        /// <summary>
        /// Constructor for <see cref="UpdateMfaPreferenceResult"/>.
        /// </summary>
        /// <param name="status">Shows the status of the update request</param>
        public UpdateMfaPreferenceResult(UpdateMfaPreferenceStatus status)
        {
            // Carries only the status; errors travel separately in the surrounding ServiceResult.
            Status = status;
        }
    }
}
