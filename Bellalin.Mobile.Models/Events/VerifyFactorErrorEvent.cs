/*
 * Wraps the Error from a failed factor verification, which is assigned once and read-only.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Results;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class VerifyFactorErrorEvent
    {
        public Error Error { get; }
        
        public VerifyFactorErrorEvent(Error error) => Error = error;
    }
}
