/*
 * Turns diagnostics into log lines written through Logger. Each code-block or network tracker
 * starts its own stopwatch when created and logs the elapsed milliseconds when it is disposed or
 * given a response. Errors are logged at once with their metadata. The error and session-metadata
 * trackers handed out are this same object, so session metadata gathers in one concurrent
 * dictionary where a later value under a key replaces the earlier one.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Diagnostics.Error;
using Bellalin.Mobile.Application.Support.Diagnostics.Network;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Application.Support.Diagnostics
{
    /// <summary>
    /// Writes what it tracks to the log; session metadata is also kept for the life of the app.
    /// </summary>
    public class DiagnosticsTracker : IDiagnosticsTracker, IErrorTracker, ISessionMetaDataTracker
    {
        private readonly ConcurrentDictionary<string, string> _sessionMetaData = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// The log name joins service and operation with a dot, so "Accounts" and "Load" give
        /// "Accounts.Load"; timing starts here, when the tracker is built.
        /// </summary>
        public ICodeBlockPerformanceTracker GetCodeBlockPerformanceTracker(string serviceName, string operationName, IDictionary<string, string> metadata = null) =>
            new CodeBlockPerformanceTracker($"{serviceName}.{operationName}", metadata);

        public INetworkTracker GetNetworkTracker(HttpRequestMessage request) => new NetworkTracker(request);

        public IErrorTracker GetErrorTracker() => this;

        public ISessionMetaDataTracker GetSessionMetaDataTracker() => this;

        public void TrackError(Exception exception, IDictionary<string, string> metadata = null) =>
            Logger.Log("Tracked error" + Describe(metadata), exception);

        public void AddMetaDataToSession(string key, string value) => _sessionMetaData[key] = value;

        /// <summary>
        /// Pairs {a=1, b=2} give " (a=1, b=2)", ready to append to a message; null or empty
        /// metadata gives an empty string, so the message is left as it is.
        /// </summary>
        private static string Describe(IEnumerable<KeyValuePair<string, string>> metadata) =>
            metadata == null || !metadata.Any() ? string.Empty : " (" + string.Join(", ", metadata.Select(m => $"{m.Key}={m.Value}")) + ")";

        private sealed class CodeBlockPerformanceTracker : ICodeBlockPerformanceTracker
        {
            private readonly string _name;
            private readonly Dictionary<string, string> _metadata;
            private readonly Stopwatch _stopwatch = Stopwatch.StartNew();
            private bool _disposed;

            public CodeBlockPerformanceTracker(string name, IDictionary<string, string> metadata)
            {
                _name = name;
                // The caller's metadata is copied, so AddMetadata never writes into the caller's
                // dictionary.
                _metadata = metadata != null ? new Dictionary<string, string>(metadata) : new Dictionary<string, string>();
            }

            public void AddMetadata(string key, string value) => _metadata[key] = value;

            public void Dispose()
            {
                // The flag makes any later Dispose do nothing, so each block is logged only once.
                if (_disposed)
                {
                    return;
                }

                _disposed = true;
                _stopwatch.Stop();
                Logger.Log($"{_name} took {_stopwatch.ElapsedMilliseconds} ms" + Describe(_metadata));
            }
        }

        private sealed class NetworkTracker : INetworkTracker
        {
            private readonly HttpRequestMessage _request;
            /// <summary>
            /// The stopwatch is never stopped; each TrackResponse call logs the time elapsed since
            /// the request's tracker was created.
            /// </summary>
            private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

            public NetworkTracker(HttpRequestMessage request) => _request = request;

            /// <summary>
            /// A null request or response leaves its part of the line blank rather than throwing.
            /// </summary>
            public void TrackResponse(HttpResponseMessage response) =>
                Logger.Log($"{_request?.Method} {_request?.RequestUri} -> {(int?)response?.StatusCode} in {_stopwatch.ElapsedMilliseconds} ms");

            public void TrackResponse(System.Exception exception) =>
                Logger.Log($"{_request?.Method} {_request?.RequestUri} failed after {_stopwatch.ElapsedMilliseconds} ms: {exception?.Message}");
        }
    }
}
