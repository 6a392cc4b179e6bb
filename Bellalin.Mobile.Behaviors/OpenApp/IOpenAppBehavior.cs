/*
 * A single synchronous call that takes no arguments and returns nothing.
 */
namespace Bellalin.Mobile.Behaviors.OpenApp
{
    public interface IOpenAppBehavior
    {
        void OpenSolsaViaAppWithStoreFallback();
    }
}
