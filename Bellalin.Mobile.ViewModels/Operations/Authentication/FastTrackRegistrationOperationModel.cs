/*
 * Carries what FastTrackRegistrationOperation needs from its host: a validate action that receives
 * the typed code, register and help actions that take no arguments, and the code that pre-fills
 * the input.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromCodeCoverage]
    public sealed class FastTrackRegistrationOperationModel : ElementViewModelOperationModel
    {
        public Func<string, Task> ValidateFastTrackCodeAction { get; set; }
        public Func<Task> RegisterFastTrackAction { get; set; }
        public Func<Task> StartHelpJourneyAction { get; set; }

        public string InitialFastTrackCode { get; set; }
    }
}
