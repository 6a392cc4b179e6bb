using System.Net.Http;

namespace Bellalin.Mobile.Application.Support.Diagnostics.Network
{
    /// <summary>
    /// Times one network request until its response is tracked.
    /// </summary>
    public interface INetworkTracker
    {
        void TrackResponse(HttpResponseMessage response);

        void TrackResponse(System.Exception exception);
    }
}
