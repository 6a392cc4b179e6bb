// Stand-in for the Dortevik messaging SDK (com.dortevik.messaging.core / .ui) types that the generated bindings in
// parts 007 and 031 name and no part binds. Written from those callers; no Java runs, so these are plain peers.
using System;
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core
{
    [Register("com/dortevik/messaging/core/Message", DoNotGenerateAcw = true)]
    public class Message : Java.Lang.Object
    {
        protected Message(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/MessageAction", DoNotGenerateAcw = true)]
    public class MessageAction : Java.Lang.Object
    {
        protected MessageAction(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/CardSummary", DoNotGenerateAcw = true)]
    public class CardSummary : Java.Lang.Object
    {
        protected CardSummary(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/CreditCard", DoNotGenerateAcw = true)]
    public class CreditCard : Java.Lang.Object
    {
        protected CreditCard(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/BrandMessengerCallback$Response", DoNotGenerateAcw = true)]
    public class BrandMessengerCallbackResponse : Java.Lang.Object
    {
        protected BrandMessengerCallbackResponse(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/BrandMessengerConnectionStatus", DoNotGenerateAcw = true)]
    public sealed class BrandMessengerConnectionStatus : Java.Lang.Enum
    {
        BrandMessengerConnectionStatus(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/LoginResult", DoNotGenerateAcw = true)]
    public sealed class LoginResult : Java.Lang.Enum
    {
        LoginResult(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/LogoutResult", DoNotGenerateAcw = true)]
    public sealed class LogoutResult : Java.Lang.Enum
    {
        LogoutResult(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/BrandMessengerCallback", DoNotGenerateAcw = true)]
    public interface IBrandMessengerCallback : IJavaObject, Java.Interop.IJavaPeerable { }

    [Register("com/dortevik/messaging/core/AuthenticationDelegate", DoNotGenerateAcw = true)]
    public interface IAuthenticationDelegate : IJavaObject, Java.Interop.IJavaPeerable { }
}

namespace Com.Dortevik.Messaging.Core.I
{
    [Register("com/dortevik/messaging/core/i/h", DoNotGenerateAcw = true)]
    public class H : Java.Lang.Object
    {
        protected H(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Com.Dortevik.Messaging.Core.Service
{
    [Register("com/dortevik/messaging/core/service/i", DoNotGenerateAcw = true)]
    public class I : Java.Lang.Object
    {
        protected I(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/service/d", DoNotGenerateAcw = true)]
    public class D : Java.Lang.Object
    {
        protected D(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Com.Dortevik.Messaging.Core.Network
{
    [Register("com/dortevik/messaging/core/network/m", DoNotGenerateAcw = true)]
    public class M : Java.Lang.Object
    {
        protected M(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Com.Dortevik.Messaging.Core.Utils
{
    [Register("com/dortevik/messaging/core/utils/ValidationResponseState", DoNotGenerateAcw = true)]
    public sealed class ValidationResponseState : Java.Lang.Enum
    {
        ValidationResponseState(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Com.Dortevik.Messaging.UI
{
    [Register("com/dortevik/messaging/ui/ConversationActivityBuilder", DoNotGenerateAcw = true)]
    public class ConversationActivityBuilder : Java.Lang.Object
    {
        protected ConversationActivityBuilder(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Com.Dortevik.Messaging.UI.Fragment
{
    public class FormFragment : Java.Lang.Object
    {
        public interface IFormFragmentListener : IJavaObject, Java.Interop.IJavaPeerable { }
    }

    public class ShaderFragment : Java.Lang.Object
    {
        public interface IShaderFragmentListener : IJavaObject, Java.Interop.IJavaPeerable { }
    }

    public class StripeFragment : Java.Lang.Object
    {
        public interface IStripeFragmentListener : IJavaObject, Java.Interop.IJavaPeerable { }
    }

    public class WebviewFragment : Java.Lang.Object
    {
        public interface IWebviewFragmentListener : IJavaObject, Java.Interop.IJavaPeerable { }
    }
}
