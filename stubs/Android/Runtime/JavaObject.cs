// Stand-in for Mono.Android's Java.Lang.Object: the managed peer of a Java object. No Java runs here, so a peer
// made in C# keeps handle zero and lives only as a managed object; peers found by a non-zero handle come from
// the table of handles that this stand-in gave out.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly Dictionary<IntPtr, WeakReference<Object>> peers = new();
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        IntPtr handle;

        public Object() { }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public JniObjectReference PeerReference => new JniObjectReference(handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            if (value != IntPtr.Zero && (transfer & JniHandleOwnership.DoNotRegister) == 0)
                lock (peers)
                    peers[value] = new WeakReference<Object>(this);
        }

        public static T? GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return GetObject(handle, transfer, typeof(T)) as T;
        }

        public static T? GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return GetObject(handle, transfer, typeof(T)) as T;
        }

        public static Object? GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return GetObject(handle, transfer, typeof(Object));
        }

        /// <summary>
        /// Finds only peers registered by SetHandle and ignores transfer and type, so an unknown
        /// handle gives null; the real method makes a new peer of the requested type for it.
        /// </summary>
        public static Object? GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (peers)
                if (peers.TryGetValue(handle, out var weak) && weak.TryGetTarget(out var peer))
                    return peer;
            return null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (handle != IntPtr.Zero)
                lock (peers)
                    peers.Remove(handle);
            handle = IntPtr.Zero;
        }

        public override string? ToString() => base.ToString();

        /// <summary>
        /// Reference equality, where the real method calls Java's equals; GetHashCode and ToString
        /// likewise stay managed instead of calling hashCode and toString.
        /// </summary>
        public virtual bool Equals(Object? obj) => ReferenceEquals(this, obj);

        public override bool Equals(object? obj) => obj is Object o ? Equals(o) : false;

        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public Class Class => new Class(GetType());

        public static implicit operator Object(string value) => new String(value);
        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(long value) => new Long(value);
        public static implicit operator Object(bool value) => new Boolean(value);
        public static implicit operator Object(double value) => new Double(value);
        public static implicit operator Object(float value) => new Float(value);

        public static explicit operator string?(Object? value) => value?.ToString();
        public static explicit operator int(Object value) => ((Number)value).IntValue();
        public static explicit operator long(Object value) => ((Number)value).LongValue();
        public static explicit operator double(Object value) => ((Number)value).DoubleValue();
        public static explicit operator float(Object value) => ((Number)value).FloatValue();
        public static explicit operator bool(Object value) => ((Boolean)value).BooleanValue();
    }
}
