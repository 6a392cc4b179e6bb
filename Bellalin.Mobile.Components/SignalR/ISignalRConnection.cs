/*
 * Opens a connection to a named hub at a URI, asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.SignalR
{
    public interface ISignalRConnection
    {
        Task<ISignalRHub> CreateConnectionToHub(Uri hubUri, string hubName);
    }
}
