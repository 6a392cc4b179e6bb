using System.Collections.Generic;
using System.Net.Http;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    /// <summary>
    /// Names the simulated response file that answers a request, for stand-alone builds.
    /// </summary>
    public interface ISimulatedResponseRegistry
    {
        IList<string> GetStaticResponseNames();

        IList<string> GetDynamicResponseNameFormats();

        bool IsRequestPathValidForResponseName(string requestPath, string responseName);

        string GetSimulatedResponseName(string requestPath, HttpMethod httpMethod);
    }
}
