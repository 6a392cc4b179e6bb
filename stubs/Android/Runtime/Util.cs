// Stand-in for Mono.Android's java.util, java.util.concurrent, java.io and the Kotlin marker type that the
// bindings and the Droid parts name. Values are kept in managed form (a Date holds its milliseconds, a File its path).
using System;
using System.Threading.Tasks;
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/Date", DoNotGenerateAcw = true)]
    public class Date : Java.Lang.Object, Java.IO.ISerializable, Java.Lang.IComparable
    {
        public Date() : this(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) { }
        public Date(long milliseconds) { Time = milliseconds; }
        public Date(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>Milliseconds since 1970-01-01 UTC.</summary>
        public virtual long Time { get; set; }

        public int CompareTo(Java.Lang.Object? o) => Time.CompareTo((o as Date)?.Time ?? 0);
        public override bool Equals(Java.Lang.Object? obj) => obj is Date d && d.Time == Time;
        public override int GetHashCode() => Time.GetHashCode();
        /// <summary>
        /// This always prints in UTC, while Java's Date.toString uses the default time zone.
        /// </summary>
        public override string ToString() => DateTimeOffset.FromUnixTimeMilliseconds(Time).ToString("ddd MMM dd HH:mm:ss 'UTC' yyyy", System.Globalization.CultureInfo.InvariantCulture);
    }

    [Register("java/util/Locale", DoNotGenerateAcw = true)]
    public sealed class Locale : Java.Lang.Object, Java.IO.ISerializable
    {
        public Locale(string language) : this(language, string.Empty) { }
        public Locale(string language, string country) { Language = language ?? string.Empty; Country = country ?? string.Empty; }
        public Locale(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { Language = Country = string.Empty; }

        /// <summary>The device's locale: the culture this process runs in.</summary>
        public static Locale Default
        {
            get
            {
                var culture = System.Globalization.CultureInfo.CurrentCulture;
                var parts = culture.Name.Split('-');
                return new Locale(parts.Length > 0 && parts[0].Length > 0 ? parts[0] : "en", parts.Length > 1 ? parts[parts.Length - 1] : string.Empty);
            }
        }

        public string Language { get; }
        public string Country { get; }
        public override string ToString() => Country.Length == 0 ? Language : Language + "_" + Country;
        public string ToLanguageTag() => Country.Length == 0 ? Language : Language + "-" + Country;
        public override bool Equals(Java.Lang.Object? obj) => obj is Locale l && l.ToString() == ToString();
        public override int GetHashCode() => ToString().GetHashCode();
    }

    [Register("java/util/TimeZone", DoNotGenerateAcw = true)]
    public class TimeZone : Java.Lang.Object, Java.IO.ISerializable
    {
        readonly TimeZoneInfo zone;
        TimeZone(TimeZoneInfo zone) { this.zone = zone; }
        public TimeZone(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { zone = TimeZoneInfo.Utc; }

        public static TimeZone Default => new TimeZone(TimeZoneInfo.Local);

        /// <summary>
        /// On Windows, .NET gives a Windows zone name here, unlike Java's IANA IDs such as
        /// Europe/Paris.
        /// </summary>
        public virtual string ID => zone.Id;
    }
}

namespace Java.Util.Concurrent
{
    public interface IExecutor : IJavaObject, Java.Interop.IJavaPeerable
    {
        void Execute(Java.Lang.IRunnable command);
    }

    public interface IExecutorService : IExecutor { }

    /// <summary>Runs each command on the thread pool, one after another, as a single-thread executor does.</summary>
    sealed class TaskExecutorService : Java.Lang.Object, IExecutorService
    {
        Task last = Task.CompletedTask;
        readonly object gate = new();

        public void Execute(Java.Lang.IRunnable command)
        {
            lock (gate)
                last = last.ContinueWith(_ => command.Run(), TaskScheduler.Default);
        }
    }

    public static class Executors
    {
        public static IExecutorService NewSingleThreadExecutor() => new TaskExecutorService();
    }
}

namespace Java.IO
{
    public interface ISerializable : IJavaObject, Java.Interop.IJavaPeerable { }

    [Register("java/io/IOException", DoNotGenerateAcw = true)]
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string? message) : base(message) { }
        public IOException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>A path on the machine's file system, as java.io.File names one.</summary>
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object, ISerializable
    {
        public File(string pathname) { Path = pathname; }
        public File(string? parent, string child) { Path = string.IsNullOrEmpty(parent) ? child : System.IO.Path.Combine(parent, child); }
        public File(File? parent, string child) : this(parent?.Path, child) { }
        public File(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { Path = string.Empty; }

        public virtual string Path { get; }
        public virtual string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public override string ToString() => Path;
        public override bool Equals(Java.Lang.Object? obj) => obj is File f && f.Path == Path;
        public override int GetHashCode() => Path.GetHashCode();
    }
}

namespace Kotlin.Jvm.Internal
{
    /// <summary>The extra parameter that Kotlin puts on constructors with default arguments.</summary>
    [Register("kotlin/jvm/internal/DefaultConstructorMarker", DoNotGenerateAcw = true)]
    public sealed class DefaultConstructorMarker : Java.Lang.Object
    {
        public DefaultConstructorMarker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Kotlin.Collections
{
    // Named by a using in the Adyen binding; no member of it is called.
    internal static class NamespaceAnchor { }
}
