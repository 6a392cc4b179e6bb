// Stand-in for the Qualtrics survey SDK (com.qualtrics.digital) types that the survey binding (part 024) and the
// framework's feedback component (008) name and no part binds. Written from those callers. No survey server is
// reached: targeting passes when the SDK was initialized with an intercept id and a view visit was registered since
// the last timer reset, and a survey displayed is recorded under the host's shown items.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Hosting;
using Android.Runtime;
using Java.Interop;

namespace Com.Qualtrics.Digital
{
    [Register("com/qualtrics/digital/InitializationResult", DoNotGenerateAcw = true)]
    public class InitializationResult : Java.Lang.Object
    {
        protected InitializationResult(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/qualtrics/digital/TargetingResultStatus", DoNotGenerateAcw = true)]
    public sealed class TargetingResultStatus : Java.Lang.Enum
    {
        TargetingResultStatus(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>Properties that survey targeting reads and a displayed survey carries.</summary>
    public sealed class Properties : Java.Lang.Object
    {
        readonly Dictionary<string, string> values = new();

        public void SetString(string key, string value) { lock (values) values[key] = value; }

        public override string ToString() { lock (values) return string.Join(", ", values.Select(kv => kv.Key + " = " + kv.Value)); }
    }

    /// <summary>The SDK's single instance.</summary>
    public sealed class Qualtrics : Java.Lang.Object
    {
        static readonly Qualtrics instance = new();

        readonly List<string> viewVisits = new();
        string brandId, zoneId, interceptId;

        Qualtrics() { }

        public static Qualtrics Instance() => instance;

        public Properties Properties { get; } = new();

        public void Initialize(string brandId, string zoneId, string interceptId, global::Android.Content.Context context)
        {
            this.brandId = brandId;
            this.zoneId = zoneId;
            this.interceptId = interceptId;
        }

        public void RegisterViewVisit(string viewName) { lock (viewVisits) viewVisits.Add(viewName); }

        /// <summary>Runs the callback (the app's IQualtricsCallback, bound in part 024) by its "run" method, as Java
        /// does, with a TargetingResult whose passed() this SDK answers.</summary>
        public void EvaluateTargetingLogic(IJavaObject callback)
        {
            bool passed;
            lock (viewVisits) passed = !string.IsNullOrEmpty(interceptId) && viewVisits.Count > 0;
            var run = callback.GetType().GetInterfaces()
                .Where(i => i.GetCustomAttribute<RegisterAttribute>()?.Name == "com/qualtrics/digital/IQualtricsCallback")
                .Select(i => i.GetMethod("Run")).Single();
            var result = (IJavaPeerable)Activator.CreateInstance(run.GetParameters()[0].ParameterType,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
            JavaObjects.Play(result, member => member == "passed.()Z" ? passed : null);
            run.Invoke(callback, new object[] { result });
        }

        public void Display(global::Android.Content.Context context) =>
            AndroidHost.Record("survey", $"{interceptId} ({brandId}/{zoneId}): {Properties}", this);

        public void ResetTimer() { lock (viewVisits) viewVisits.Clear(); }
    }
}
