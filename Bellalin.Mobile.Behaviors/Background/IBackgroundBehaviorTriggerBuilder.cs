/*
 * Turns a BackgroundBehaviorTriggerConfiguration into a list of trigger events that are typed only
 * as object.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Configuration.Models;

namespace Bellalin.Mobile.Behaviors.Background
{
    public interface IBackgroundBehaviorTriggerBuilder
    {
        IList<object> BuildTriggerEvents(BackgroundBehaviorTriggerConfiguration configuration);
    }
}
