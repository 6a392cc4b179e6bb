using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Motor.Models
{
    /// <summary>
    /// Result of accepting an MTA quote
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class MtaQuoteAcceptanceResult
    {
        /// <summary>
        /// Indicates if the quote was accepted
        /// </summary>
        public bool Accepted { get; }

        /// <summary>
        /// Set once at construction; the acceptance service only builds this with true.
        /// </summary>
        public MtaQuoteAcceptanceResult(bool accepted)
        {
            this.Accepted = accepted;
        }
    }
}
