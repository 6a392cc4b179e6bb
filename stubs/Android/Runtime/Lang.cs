// Stand-in for Mono.Android's java.lang bindings (Throwable, Exception, Class, Enum, String, boxed numbers,
// Runnable, CharSequence) as the bindings and the Droid parts call them; values are kept in managed form.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject, IJavaPeerable, System.Collections.Generic.IEnumerable<char>
    {
        int Length();
        ICharSequence SubSequenceFormatted(int start, int end);
        string ToString();
    }

    public interface IRunnable : IJavaObject, IJavaPeerable
    {
        void Run();
    }

    public interface IComparable : IJavaObject, IJavaPeerable
    {
        int CompareTo(Object? o);
    }

    [Register("java/lang/Runnable", DoNotGenerateAcw = true)]
    public class Runnable : Object, IRunnable
    {
        readonly Action? action;
        public Runnable() { }
        public Runnable(Action handler) { action = handler; }
        public Runnable(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public virtual void Run() => action?.Invoke();
    }

    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));
        IntPtr handle;

        public Throwable() { }
        public Throwable(string? message) : base(message) { }
        public Throwable(string? message, Throwable? cause) : base(message, cause) { }
        public Throwable(Throwable? cause) : base(cause?.Message, cause) { }
        public Throwable(IntPtr handle, JniHandleOwnership transfer) { this.handle = handle; }

        public IntPtr Handle => handle;
        public JniObjectReference PeerReference => new JniObjectReference(handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { handle = value; }

        public Class Class => new Class(GetType());

        /// <summary>
        /// Keeps only the message, dropping the exception's type, stack trace and inner exception;
        /// the real method wraps a non-Java exception in a proxy throwable that holds the exception
        /// itself.
        /// </summary>
        public static Throwable FromException(System.Exception e) => e as Throwable ?? new Throwable(e.Message);

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { handle = IntPtr.Zero; }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string? message) : base(message) { }
        public Exception(string? message, Throwable? cause) : base(message, cause) { }
        public Exception(Throwable? cause) : base(cause) { }
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string? message) : base(message) { }
        public RuntimeException(string? message, Throwable? cause) : base(message, cause) { }
        public RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string? message) : base(message) { }
        public IllegalStateException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string? message) : base(message) { }
        public IllegalArgumentException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        public Class(Type type) { Type = type; }
        /// <summary>
        /// A class reached by handle always reports Object, since no Java class is read.
        /// </summary>
        public Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { Type = typeof(Object); }
        public Type Type { get; }
        /// <summary>
        /// The .NET full name, such as "System.String", not the Java name such as
        /// "java.lang.String" that the real getName gives.
        /// </summary>
        public string Name => Type.FullName ?? Type.Name;
        public string SimpleName => Type.Name;
        public override string ToString() => "class " + Name;
        public override bool Equals(Object? obj) => obj is Class c && c.Type == Type;
        public override int GetHashCode() => Type.GetHashCode();
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object, IComparable
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        protected Enum() { }
        public virtual string? Name() => ToString();
        /// <summary>
        /// Always 0 unless a subclass overrides it, so CompareTo sees such enums as equal; the real
        /// method gives the Java constant's position.
        /// </summary>
        public virtual int Ordinal() => 0;
        public int CompareTo(Object? o) => Ordinal() - ((o as Enum)?.Ordinal() ?? 0);
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence, IComparable
    {
        readonly string value;
        public String() { value = string.Empty; }
        public String(string? value) { this.value = value ?? string.Empty; }
        /// <summary>
        /// A string reached by handle is empty, as no Java text is read.
        /// </summary>
        public String(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { value = string.Empty; }
        public int Length() => value.Length;
        public ICharSequence SubSequenceFormatted(int start, int end) => new String(value.Substring(start, end - start));
        public int CompareTo(Object? o) => string.CompareOrdinal(value, o?.ToString());
        public override string ToString() => value;
        public override bool Equals(Object? obj) => obj is String s && s.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public System.Collections.Generic.IEnumerator<char> GetEnumerator() => value.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => value.GetEnumerator();
        public static implicit operator String(string value) => new String(value);
    }

    [Register("java/lang/Number", DoNotGenerateAcw = true)]
    public abstract class Number : Object
    {
        protected Number() { }
        protected Number(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public abstract double DoubleValue();
        public virtual int IntValue() => (int)DoubleValue();
        public virtual long LongValue() => (long)DoubleValue();
        public virtual float FloatValue() => (float)DoubleValue();
        /// <summary>
        /// Float and Double print through this, so Double 1.0 gives "1" where Java gives "1.0", and
        /// Float 0.1f, widened to double, gives "0.10000000149011612" where Java gives "0.1".
        /// </summary>
        public override string ToString() => DoubleValue().ToString(System.Globalization.CultureInfo.InvariantCulture);
        public override bool Equals(Object? obj) => obj is Number n && n.GetType() == GetType() && n.DoubleValue() == DoubleValue();
        public override int GetHashCode() => DoubleValue().GetHashCode();
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Number, IComparable
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        public Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public override int IntValue() => value;
        public override long LongValue() => value;
        public override double DoubleValue() => value;
        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// A null or non-number argument counts as 0, so Integer 3 against null gives 1; Java's
        /// compareTo throws NullPointerException on null.
        /// </summary>
        public int CompareTo(Object? o) => value.CompareTo((o as Number)?.IntValue() ?? 0);
        public static Integer ValueOf(int value) => new Integer(value);
        public static explicit operator int(Integer value) => value.value;
    }

    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Number, IComparable
    {
        readonly long value;
        public Long(long value) { this.value = value; }
        public Long(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public override long LongValue() => value;
        public override int IntValue() => (int)value;
        public override double DoubleValue() => value;
        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public int CompareTo(Object? o) => value.CompareTo((o as Number)?.LongValue() ?? 0);
        public static Long ValueOf(long value) => new Long(value);
    }

    [Register("java/lang/Float", DoNotGenerateAcw = true)]
    public sealed class Float : Number, IComparable
    {
        readonly float value;
        public Float(float value) { this.value = value; }
        public Float(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public override float FloatValue() => value;
        public override double DoubleValue() => value;
        public int CompareTo(Object? o) => value.CompareTo((o as Number)?.FloatValue() ?? 0);
    }

    [Register("java/lang/Double", DoNotGenerateAcw = true)]
    public sealed class Double : Number, IComparable
    {
        readonly double value;
        public Double(double value) { this.value = value; }
        public Double(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public override double DoubleValue() => value;
        public int CompareTo(Object? o) => value.CompareTo((o as Number)?.DoubleValue() ?? 0);
        public static Double ValueOf(double value) => new Double(value);
        public static explicit operator double(Double value) => value.value;
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : Object, IComparable
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }
        public Boolean(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public bool BooleanValue() => value;
        public override string ToString() => value ? "true" : "false";
        public override bool Equals(Object? obj) => obj is Boolean b && b.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public int CompareTo(Object? o) => value.CompareTo((o as Boolean)?.value ?? false);
        public static Boolean ValueOf(bool value) => new Boolean(value);
        public static explicit operator bool(Boolean value) => value.value;
    }
}
