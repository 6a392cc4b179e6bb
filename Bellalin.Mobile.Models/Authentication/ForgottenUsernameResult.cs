using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Authentication
{
    /// <summary>
    /// Represents the result of a 'Forgotten Email' request.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ForgottenUsernameResult
    {
        /// <summary>
        /// Gets the status.
        /// </summary>
        public ForgottenUsernameStatus Status { get; }

        /// <summary>
        /// Gets the found username.
        /// </summary>
        public string FoundUsername { get; }

        /// <summary>
        /// Initializes a new instance of the ForgottenUsernameResult class.
        /// </summary>
        /// <param name="status">A snapshot of the forgotten username result.</param>
        /// <param name="foundUsername">The username that has been found.</param>
        public ForgottenUsernameResult(ForgottenUsernameStatus status, string foundUsername)
        {
            // Both properties are get-only and set only here; the username is stored as passed,
            // with no null or empty check.
            Status = status;
            FoundUsername = foundUsername;
        }
    }
}
