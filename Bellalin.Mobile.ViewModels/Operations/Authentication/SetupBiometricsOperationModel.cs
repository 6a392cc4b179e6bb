/*
 * Supplies the async callbacks that the biometrics setup operation runs when the user accepts or
 * declines.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromCodeCoverage]
    public sealed class SetupBiometricsOperationModel
    {
        public Func<Task> AcceptBiometrics { get; set; }
        public Func<Task> DeclineBiometrics { get; set; }
    }
}
