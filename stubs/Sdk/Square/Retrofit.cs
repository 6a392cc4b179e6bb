// Stand-in for the Square Retrofit/OkHttp types (retrofit2.Call, okhttp3.MultipartBody.Part) that the messaging
// binding's network interfaces (part 007) name; the Onfido binding names the Retrofit2 namespace in a using.
using System;
using Android.Runtime;

namespace Square.Retrofit2
{
    public interface ICall : IJavaObject, Java.Interop.IJavaPeerable { }
}

namespace Square.OkHttp3
{
    public sealed class MultipartBody : Java.Lang.Object
    {
        public sealed class Part : Java.Lang.Object
        {
            Part(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        }
    }
}

namespace Retrofit2
{
    internal static class NamespaceAnchor { }
}
