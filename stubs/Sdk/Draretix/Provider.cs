// Stand-in for the Draretix provider SDK (com.draretix.android.provider) types that the provider and
// distracted-driving bindings (parts 015, 028) name and no part binds. Written from those callers.
using System;
using Android.Runtime;

namespace Com.Draretix.Android.Provider
{
    public interface IGenericProvider : IJavaObject, Java.Interop.IJavaPeerable { }

    public interface IGenericProviderRequest : IJavaObject, Java.Interop.IJavaPeerable { }

    public interface IRecordProvider : IJavaObject, Java.Interop.IJavaPeerable { }

    public sealed class DsProviderPermission : Java.Lang.Enum
    {
        DsProviderPermission(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
