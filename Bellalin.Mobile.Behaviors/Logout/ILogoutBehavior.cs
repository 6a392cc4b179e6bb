/*
 * Logs out asynchronously; userInitiated is true when the argument is omitted.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Logout
{
    public interface ILogoutBehavior
    {
        Task Logout(bool userInitiated = true);
    }
}
