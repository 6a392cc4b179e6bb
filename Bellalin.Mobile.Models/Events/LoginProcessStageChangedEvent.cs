/*
 * Immutable holder for one LoginProcessStage value; each instance records a single stage set by
 * the constructor.
 */
using Bellalin.Mobile.Models.Login;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class LoginProcessStageChangedEvent
    {
        public LoginProcessStage Stage { get; }

        public LoginProcessStageChangedEvent(LoginProcessStage stage)
        {
            Stage = stage;
        }
    }
}
