// Stand-in for the Adobe Experience Platform SDK (com.adobe.marketing.mobile: core, analytics, lifecycle, identity,
// target) types that the campaign binding (part 029), the framework's analytics, push and A/B components (008) and
// the app's Setup (035) name and no part binds. Written from those callers. Nothing is sent anywhere: tracking calls
// do nothing, a visitor-info request gets its url back unchanged and a target request gets its default content.
using System;
using System.Collections.Generic;
using Android.Runtime;
using VendorStandIns.Support;

namespace Com.Adobe.Marketing.Mobile
{
    [Register("com/adobe/marketing/mobile/AdobeCallback", DoNotGenerateAcw = true)]
    public interface IAdobeCallback : IJavaObject, Java.Interop.IJavaPeerable
    {
        void Call(Java.Lang.Object value);
    }

    public interface IAdobeCallbackWithError : IAdobeCallback
    {
        void Fail(AdobeError error);
    }

    public sealed class AdobeError : Java.Lang.Object
    {
        AdobeError(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public string ErrorName { get; }
    }

    public sealed class LoggingMode : NamedJavaEnum
    {
        LoggingMode(string name, int ordinal) : base(name, ordinal) { }
        public static LoggingMode Error { get; } = new("ERROR", 0);
        public static LoggingMode Debug { get; } = new("DEBUG", 1);
    }

    public sealed class WrapperType : NamedJavaEnum
    {
        WrapperType(string name, int ordinal) : base(name, ordinal) { }
        public static WrapperType Xamarin { get; } = new("XAMARIN", 0);
    }

    /// <summary>The SDK core; with no Adobe server here, starting it and tracking do nothing.</summary>
    public static class ACPCore
    {
        public static global::Android.App.Application Application { get; set; }
        public static LoggingMode LogLevel { get; set; }

        public static void SetWrapperType(WrapperType wrapperType) { }
        public static void ConfigureWithAppID(string appId) { }
        public static void Start(IAdobeCallback callback) { }
        public static void TrackState(string state, IDictionary<string, string> contextData) { }
        public static void TrackAction(string action, IDictionary<string, string> contextData) { }
        public static void LifecycleStart(IDictionary<string, string> additionalContextData) { }
        public static void LifecyclePause() { }
    }

    public static class ACPAnalytics
    {
        public static void RegisterExtension() { }
    }

    public static class ACPLifecycle
    {
        public static void RegisterExtension() { }
    }

    public static class ACPIdentity
    {
        public static void RegisterExtension() { }

        /// <summary>With no visitor id service here, the url comes back as it was given.</summary>
        public static void AppendVisitorInfoForURL(string baseUrl, IAdobeCallback callback) => callback?.Call(baseUrl);
    }

    public static class ACPTarget
    {
        public static void RegisterExtension() { }

        /// <summary>No Target server is reached: each request's callback gets its default content.</summary>
        public static void RetrieveLocationContent(IList<TargetRequest> requests, TargetParameters parameters)
        {
            if (requests == null)
                return;
            foreach (var request in requests)
                request.Callback?.Call(request.DefaultContent);
        }
    }

    public sealed class TargetParameters : Java.Lang.Object
    {
        TargetParameters() { }

        public sealed class Builder : Java.Lang.Object
        {
            public Builder Parameters(IDictionary<string, string> parameters) => this;
            public TargetParameters Build() => new TargetParameters();
        }
    }

    public sealed class TargetRequest : Java.Lang.Object
    {
        public TargetRequest(string mboxName, TargetParameters targetParameters, string defaultContent, IAdobeCallback contentCallback)
        {
            DefaultContent = defaultContent;
            Callback = contentCallback;
        }

        internal string DefaultContent { get; }
        internal IAdobeCallback Callback { get; }
    }
}
