/*
 * Contract exposing whether the device currently has a network connection.
 */
namespace Bellalin.Mobile.Components.Connectivity
{
    public interface IConnectionChecker
    {
        bool IsConnected { get; }
    }
}
