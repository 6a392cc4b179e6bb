/*
 * Holds the running-behaviors list passed in at construction; BackgroundBehaviorStartUpProcess
 * passes it a copy.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Behaviors.Background
{
    public class RunningBackgroundBehaviorsReport
    {
        public IList<IBackgroundBehavior> RunningBehaviors { get; }

        public RunningBackgroundBehaviorsReport(IList<IBackgroundBehavior> runningBehaviors)
        {
            RunningBehaviors = runningBehaviors;
        }
    }
}
