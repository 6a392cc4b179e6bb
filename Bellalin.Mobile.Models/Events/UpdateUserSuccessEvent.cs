/*
 * Carries the external reference returned by a successful user update, which is fixed at
 * construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class UpdateUserSuccessEvent
    {
        public string ExternalReference { get; }
        public UpdateUserSuccessEvent(string externalReference) => ExternalReference = externalReference;
    }
}
