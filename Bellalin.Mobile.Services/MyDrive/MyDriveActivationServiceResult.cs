/*
 * Activation outcome handed to callers, holding only the activation ID copied from the reply.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.MyDrive
{
    [ExcludeFromCodeCoverage]
    public sealed class MyDriveActivationServiceResult
    {
        public string ActivationId { get; set; }
    }
}
