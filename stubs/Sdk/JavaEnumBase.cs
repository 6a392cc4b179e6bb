// Shared by the SDK stand-ins below: a Java enum constant kept in managed form (its name and ordinal).
using System;
using Android.Runtime;

namespace VendorStandIns.Support
{
    public abstract class NamedJavaEnum : Java.Lang.Enum
    {
        readonly string name;
        readonly int ordinal;

        protected NamedJavaEnum(string name, int ordinal) { this.name = name; this.ordinal = ordinal; }
        protected NamedJavaEnum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { name = string.Empty; }

        public override string Name() => name;
        public override int Ordinal() => ordinal;
        public override string ToString() => name;
    }
}
