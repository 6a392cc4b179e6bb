/*
 * Attaching takes an IEventBus plus an Action that receives an IBackgroundBehavior.
 */
using Bellalin.Mobile.Application.Support.Bus;
using System;


namespace Bellalin.Mobile.Behaviors.Background
{
    public interface IBackgroundBehavior
    {
        void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach);
    }
}
