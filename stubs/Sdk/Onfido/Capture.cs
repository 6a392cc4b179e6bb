// Stand-in for the Onfido identity-capture SDK types that the capture binding (part 019) and the framework's
// photo verification component (008) name and no part binds. Written from those callers.
using System;
using Android.Runtime;

namespace Com.Onfido.Android.Sdk.Capture
{
    /// <summary>Why the user left the capture flow.</summary>
    [Register("com/onfido/android/sdk/capture/ExitCode", DoNotGenerateAcw = true)]
    public sealed class ExitCode : Java.Lang.Enum
    {
        /// <summary>
        /// No constants are declared, so no exit code can be named through this type, unlike the
        /// binding, which exposes each SDK exit code as a static field.
        /// </summary>
        ExitCode(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/onfido/android/sdk/capture/DocumentFormat", DoNotGenerateAcw = true)]
    public sealed class DocumentFormat : Java.Lang.Enum
    {
        DocumentFormat(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Com.Onfido.Android.Sdk.Capture.Config
{
    [Register("com/onfido/android/sdk/capture/config/MediaCallback", "", "Com.Onfido.Android.Sdk.Capture.Config.IMediaCallbackInvoker")]
    public interface IMediaCallback : IJavaObject, Java.Interop.IJavaPeerable { }
}

namespace Com.Onfido.Android.Sdk.Capture.Token
{
    [Register("com/onfido/android/sdk/capture/token/TokenExpirationHandler", "", "Com.Onfido.Android.Sdk.Capture.Token.ITokenExpirationHandlerInvoker")]
    public interface ITokenExpirationHandler : IJavaObject, Java.Interop.IJavaPeerable { }
}

namespace Com.Onfido.Android.Sdk.Capture.UI.Options.Stepbuilder
{
    public interface IDocumentFormatSelection : IJavaObject, Java.Interop.IJavaPeerable { }
}

namespace Com.Onfido.Android.Sdk.Workflow
{
    [Register("com/onfido/android/sdk/workflow/WorkflowConfig", DoNotGenerateAcw = true)]
    public interface IWorkflowConfig : IJavaObject, Java.Interop.IJavaPeerable { }
}

namespace Com.Onfido.Api.Client.Token
{
    [Register("com/onfido/api/client/token/Token", DoNotGenerateAcw = true)]
    public abstract class Token : Java.Lang.Object, Java.IO.ISerializable
    {
        protected Token(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
