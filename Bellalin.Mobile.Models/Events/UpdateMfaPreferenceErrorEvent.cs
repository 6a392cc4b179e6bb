/*
 * Wraps the Error of a failed MFA preference update, which is assigned once and read-only.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Results;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class UpdateMfaPreferenceErrorEvent
    {
        public Error Error { get;}
        
        public UpdateMfaPreferenceErrorEvent(Error error) => Error = error;
    }
}
