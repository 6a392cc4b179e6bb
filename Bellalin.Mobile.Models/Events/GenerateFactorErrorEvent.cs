/*
 * Immutable holder for one Error from the Results namespace, passed to the constructor and exposed
 * read-only.
 */
using Bellalin.Mobile.Models.Results;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class GenerateFactorErrorEvent
    {
        public Error Error { get; }

        public GenerateFactorErrorEvent(Error error)
        {
            Error = error;
        }
    }
}
