/*
 * Immutable result holding only the activation identifier string passed to its constructor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveActivationResult
    {
        public string ActivationId { get; }

        public MyDriveActivationResult(string activationId)
        {
            ActivationId = activationId;
        }
    }
}
