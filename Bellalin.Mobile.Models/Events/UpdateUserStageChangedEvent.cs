/*
 * Carries the UpdateUserStage reached, which the constructor sets once and which stays read-only
 * afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.User;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class UpdateUserStageChangedEvent
    {
        public UpdateUserStage Stage { get; }
        public UpdateUserStageChangedEvent(UpdateUserStage stage) => Stage = stage;
    }
}
