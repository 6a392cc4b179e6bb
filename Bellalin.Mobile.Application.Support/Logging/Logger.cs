using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Bellalin.Mobile.Application.Support.Logging
{
    /// <summary>
    /// The app's log: each entry is one line per message, prefixed with the time and the calling
    /// method, written to the console (logcat on the device) while IsEnabled.
    /// </summary>
    public static class Logger
    {
        private static readonly object LockObject = new object();

        public static bool IsEnabled { get; set; } = true;

        /// <summary>
        /// Receives every line written: the console.
        /// </summary>
        public static Action<string> Output { get; } = Console.WriteLine;

        public static void Log(string message, [CallerMemberName] string methodName = null) =>
            Write(methodName, message);

        public static void Log(string message, Exception exception, [CallerMemberName] string methodName = null) =>
            Write(methodName, message, exception?.ToString());

        public static void Log(params string[] messages) =>
            Write(null, messages ?? new string[0]);

        public static void LogAnalytics(string message, IDictionary<string, object> additionalData = null)
        {
            var lines = new List<string> { $"Analytics: {message}" };
            if (additionalData != null)
            {
                lines.AddRange(additionalData.Select(item => $"  {item.Key}: {item.Value}"));
            }

            Write(null, lines.ToArray());
        }

        /// <summary>
        /// Writes a recorded server response, so it can be kept as a simulated response file.
        /// </summary>
        public static void LogStandaloneResponse(string responseFileName, string responseContent) =>
            Write(nameof(LogStandaloneResponse), $"Standalone response {responseFileName}:", responseContent);

        private static void Write(string methodName, params string[] messages)
        {
            if (!IsEnabled)
            {
                return;
            }

            var prefix = $"{DateTime.Now:HH:mm:ss.fff} [Bellalin]" + (methodName != null ? $" {methodName}:" : string.Empty);
            lock (LockObject)
            {
                foreach (var message in messages)
                {
                    Output?.Invoke($"{prefix} {message}");
                }
            }
        }
    }
}
