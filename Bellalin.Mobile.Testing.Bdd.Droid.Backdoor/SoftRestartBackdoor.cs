/*
 * Reruns the app's MvvmCross start-up by resolving IMvxAppStart from the app container. Any
 * failure comes back as error text.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using MvvmCross.ViewModels;

namespace Bellalin.Mobile.Testing.Bdd.Droid.Backdoor
{
    public static class SoftRestartBackdoor
    {
        public static string RestartApp()
        {
            void RunBackDoor()
            {
                IMvxAppStart appStart = AppContainerProxy.Instance.GetInstance<IMvxAppStart>();
                // The start is reset first so that Start runs the start-up again.
                appStart.ResetStart();
                appStart.Start();
            }
            
            return BackdoorExecutor.ExecuteBackdoor(RunBackDoor);
        }

        
    }
}
