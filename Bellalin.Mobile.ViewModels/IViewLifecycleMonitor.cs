/*
 * Declares callbacks for each stage of a view, from initializing through appearing, visible and
 * interaction to hidden and cleanup.
 */
namespace Bellalin.Mobile.ViewModels
{
    public interface IViewLifecycleMonitor
    {
        void ViewIsInitializing();

        void ViewIsAppearing();

        void ViewIsVisible();

        void ViewHasReceivedInteraction();

        void ViewIsNoLongerVisible();

        void ViewWillBeCleanedUp();
    }
}
