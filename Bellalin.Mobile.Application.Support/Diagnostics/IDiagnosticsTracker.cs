using System.Collections.Generic;
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Diagnostics.Error;
using Bellalin.Mobile.Application.Support.Diagnostics.Network;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;

namespace Bellalin.Mobile.Application.Support.Diagnostics
{
    /// <summary>
    /// Hands out the trackers that record how the app performs: timed code blocks, network calls,
    /// errors and session metadata.
    /// </summary>
    public interface IDiagnosticsTracker
    {
        /// <summary>
        /// Starts timing a block of work; disposing the tracker ends it.
        /// </summary>
        ICodeBlockPerformanceTracker GetCodeBlockPerformanceTracker(string serviceName, string operationName, IDictionary<string, string> metadata = null);

        INetworkTracker GetNetworkTracker(HttpRequestMessage request);

        IErrorTracker GetErrorTracker();

        ISessionMetaDataTracker GetSessionMetaDataTracker();
    }
}
