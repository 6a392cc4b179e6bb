// Stand-in for the Qualtrics survey SDK (com.qualtrics.digital) types that the survey binding (part 024) and the
// framework's feedback component (008) name and no part binds. Written from those callers. No survey server is
// reached: targeting is never evaluated, so no survey is shown.
using System;
using Android.Runtime;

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

    /// <summary>Properties that survey targeting reads; with no targeting here they are not kept.</summary>
    public sealed class Properties : Java.Lang.Object
    {
        public void SetString(string key, string value) { }
    }

    /// <summary>The SDK's single instance; it holds no survey to show.</summary>
    public sealed class Qualtrics : Java.Lang.Object
    {
        static readonly Qualtrics instance = new();

        Qualtrics() { }

        public static Qualtrics Instance() => instance;

        public Properties Properties { get; } = new();

        /// <summary>Starts the SDK for a project; with no Qualtrics servers here no intercept is loaded.</summary>
        public void Initialize(string brandId, string zoneId, string interceptId, global::Android.Content.Context context) { }

        public void RegisterViewVisit(string viewName) { }

        /// <summary>Targeting needs the Qualtrics servers; none is reached here, so the callback is not run.</summary>
        public void EvaluateTargetingLogic(IJavaObject callback) { }

        public void Display(global::Android.Content.Context context) { }

        public void ResetTimer() { }
    }
}
