/*
 * View lifecycle stages, defaulting to Unknown; members are numbered in declaration order.
 */
namespace Bellalin.Mobile.Models.Events
{
    public enum ViewLifeCycleStage
    {
        Unknown,
        Appearing,
        Visible,
        Initialized,
        Disappearing,
        NoLongerVisible,
        InteractionReceived,
        Shown
    }
}
