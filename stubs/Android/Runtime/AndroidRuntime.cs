// Stand-in for Mono.Android's Android.Runtime namespace as the generated SDK bindings call it: the Register
// attribute, handle ownership, JNIEnv and JValue, JNINativeWrapper, the Java collection wrappers. No Java VM runs
// here, so every JNI call returns the default value (zero handle, null string, false, 0).
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Struct | AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string? Signature { get; set; }
        public string? Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
        public bool Conditional { get; set; }
    }

    [Flags]
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        DoNotRegister = 16,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public static class Extensions
    {
        /// <summary>The same peer seen as another Java type; a peer that is not of that type can't be cast.</summary>
        public static TResult? JavaCast<TResult>(this IJavaObject? instance) where TResult : class, IJavaObject
        {
            if (instance == null)
                return null;
            // Only a managed cast here, so a peer whose managed type does not implement TResult
            // throws even when the Java object is of that type; Mono.Android's JavaCast asks the
            // Java VM and can wrap the same handle in a new peer of the target type.
            return instance as TResult ?? throw new InvalidCastException($"Unable to convert instance of type '{instance.GetType()}' to type '{typeof(TResult)}'.");
        }
    }

    public struct JValue
    {
        readonly long value;
        readonly IntPtr handle;
        public JValue(bool value) { this.value = value ? 1 : 0; handle = IntPtr.Zero; }
        public JValue(sbyte value) { this.value = value; handle = IntPtr.Zero; }
        public JValue(char value) { this.value = value; handle = IntPtr.Zero; }
        public JValue(short value) { this.value = value; handle = IntPtr.Zero; }
        public JValue(int value) { this.value = value; handle = IntPtr.Zero; }
        public JValue(long value) { this.value = value; handle = IntPtr.Zero; }
        public JValue(float value) { this.value = BitConverter.SingleToInt32Bits(value); handle = IntPtr.Zero; }
        public JValue(double value) { this.value = BitConverter.DoubleToInt64Bits(value); handle = IntPtr.Zero; }
        public JValue(IntPtr value) { this.value = 0; handle = value; }
        public JValue(IJavaObject? value) { this.value = 0; handle = value?.Handle ?? IntPtr.Zero; }
    }

    /// <summary>The JNI entry points the bindings call; with no Java VM each answers the default value.</summary>
    public static class JNIEnv
    {
        public static IntPtr Handle => IntPtr.Zero;

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static IntPtr GetObjectClass(IntPtr jobject) => IntPtr.Zero;
        /// <summary>
        /// A zero handle on either side counts as an instance, and any two non-zero handles give
        /// false; Mono.Android asks the Java VM whether the object is an instance of the class.
        /// </summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => obj == IntPtr.Zero || clazz == IntPtr.Zero;
        /// <summary>
        /// A fixed name for every handle; Mono.Android reads the class name of the object from the
        /// Java VM.
        /// </summary>
        public static string GetClassNameFromInstance(IntPtr jobject) => "java/lang/Object";
        public static string GetJniName(Type type)
        {
            foreach (var a in type.GetCustomAttributes(typeof(RegisterAttribute), false))
                return ((RegisterAttribute)a).Name;
            return (type.Namespace ?? string.Empty).ToLowerInvariant().Replace('.', '/') + "/" + type.Name;
        }

        /// <summary>
        /// Hands back the same handle, so a global reference and its source are equal here;
        /// Mono.Android makes a new global reference with its own handle.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static void DeleteLocalRef(IntPtr jobject) { }

        public static IntPtr NewString(string? text) => IntPtr.Zero;
        public static string? GetString(IntPtr value, JniHandleOwnership transfer) => null;

        /// <summary>
        /// Returns the peer's own handle; Mono.Android makes a new local reference to the object.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IJavaObject? value) => value?.Handle ?? IntPtr.Zero;

        public static IntPtr NewArray<T>(T[]? array) => IntPtr.Zero;
        public static void CopyArray<T>(IntPtr src, T[]? dest) { }
        public static void CopyArray<T>(T[]? src, IntPtr dest) { }
        public static Array? GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;

        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] constructorParameters) => IntPtr.Zero;
        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] constructorParameters) { }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => false;
        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => 0;
    }

    /// <summary>Turns a managed method into the delegate that a JNI callback would use.</summary>
    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged; Mono.Android wraps it so that a managed exception raised
        /// in the callback is passed to Java rather than escaping into native code.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    /// <summary>The peer members that Mono.Android's bindings use: behaves as JniPeerMembers.</summary>
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType, isInterface) { }
    }

    /// <summary>Resource ids of library assemblies: updated from the app's values at start; the stand-in keeps them as built.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    /// <summary>A java.util.List peer holding its items in managed form.</summary>
    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class JavaList : Java.Lang.Object, IList
    {
        protected readonly List<object?> items = new();

        public JavaList() { }
        public JavaList(IEnumerable items) { foreach (var i in items) this.items.Add(i); }
        public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public static JavaList? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => GetObject<JavaList>(handle, transfer);
        public static IntPtr ToLocalJniHandle(IList? items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;

        public int Count => items.Count;
        public bool IsFixedSize => false;
        public bool IsReadOnly => false;
        public bool IsSynchronized => false;
        public object SyncRoot => items;
        public object? this[int index] { get => items[index]; set => items[index] = value; }
        public int Add(object? value) { items.Add(value); return items.Count - 1; }
        public void Clear() => items.Clear();
        public bool Contains(object? value) => items.Contains(value);
        public int IndexOf(object? value) => items.IndexOf(value);
        public void Insert(int index, object? value) => items.Insert(index, value);
        public void Remove(object? value) => items.Remove(value);
        public void RemoveAt(int index) => items.RemoveAt(index);
        public void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
        public object[] ToArray() => items.ToArray();
        public virtual int Size() => items.Count;
        /// <summary>
        /// An item that is not a Java.Lang.Object gives null here; in Mono.Android the list lives
        /// in the Java VM and its elements come back as Java objects.
        /// </summary>
        public virtual Java.Lang.Object? Get(int location) => items[location] as Java.Lang.Object;
    }

    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class JavaList<T> : JavaList, IList<T>
    {
        public JavaList() { }
        public JavaList(IEnumerable<T> items) : base(items) { }
        public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public static new IList<T>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => GetObject<JavaList<T>>(handle, transfer);
        public static IntPtr ToLocalJniHandle(IList<T>? items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;

        public new T this[int index] { get => (T)items[index]!; set => items[index] = value; }
        public void Add(T item) => items.Add(item);
        public bool Contains(T item) => items.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) { foreach (var i in items) array[arrayIndex++] = (T)i!; }
        public int IndexOf(T item) => items.IndexOf(item);
        public void Insert(int index, T item) => items.Insert(index, item);
        public bool Remove(T item) => items.Remove(item);
        public new IEnumerator<T> GetEnumerator() { foreach (var i in items) yield return (T)i!; }
    }

    [Register("java/util/Collection", DoNotGenerateAcw = true)]
    public class JavaCollection : Java.Lang.Object, ICollection
    {
        protected readonly List<object?> items = new();
        public JavaCollection() { }
        public JavaCollection(IEnumerable items) { foreach (var i in items) this.items.Add(i); }
        public JavaCollection(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public static IntPtr ToLocalJniHandle(ICollection? items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;
        public int Count => items.Count;
        public bool IsSynchronized => false;
        public object SyncRoot => items;
        public void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    [Register("java/util/Collection", DoNotGenerateAcw = true)]
    public class JavaCollection<T> : JavaCollection, ICollection<T>
    {
        public JavaCollection() { }
        public JavaCollection(IEnumerable<T> items) : base(items) { }
        public JavaCollection(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public static ICollection<T>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => GetObject<JavaCollection<T>>(handle, transfer);
        public static IntPtr ToLocalJniHandle(ICollection<T>? items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;
        public bool IsReadOnly => false;
        public void Add(T item) => items.Add(item);
        public void Clear() => items.Clear();
        public bool Contains(T item) => items.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) { foreach (var i in items) array[arrayIndex++] = (T)i!; }
        public bool Remove(T item) => items.Remove(item);
        public new IEnumerator<T> GetEnumerator() { foreach (var i in items) yield return (T)i!; }
    }

    [Register("java/util/HashSet", DoNotGenerateAcw = true)]
    public class JavaSet : JavaCollection
    {
        public JavaSet() { }
        public JavaSet(IEnumerable items) : base(items) { }
        public JavaSet(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/util/HashSet", DoNotGenerateAcw = true)]
    public class JavaSet<T> : JavaCollection<T>, ISet<T>
    {
        public JavaSet() { }
        public JavaSet(IEnumerable<T> items) { foreach (var i in items) Add(i); }
        public JavaSet(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public static new ICollection<T>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => GetObject<JavaSet<T>>(handle, transfer);
        public static IntPtr ToLocalJniHandle(ICollection<T>? items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;
        HashSet<T> View => new HashSet<T>(this);
        /// <summary>
        /// A linear search of the managed list keeps items in insertion order; the
        /// java.util.HashSet behind Mono.Android's JavaSet finds duplicates by hashing and gives no
        /// fixed iteration order.
        /// </summary>
        public new bool Add(T item) { if (items.Contains(item)) return false; items.Add(item); return true; }
        void ICollection<T>.Add(T item) => Add(item);
        public void ExceptWith(IEnumerable<T> other) { foreach (var i in other) items.Remove(i); }
        public void IntersectWith(IEnumerable<T> other) { var keep = new HashSet<T>(other); items.RemoveAll(i => !keep.Contains((T)i!)); }
        public bool IsProperSubsetOf(IEnumerable<T> other) => View.IsProperSubsetOf(other);
        public bool IsProperSupersetOf(IEnumerable<T> other) => View.IsProperSupersetOf(other);
        public bool IsSubsetOf(IEnumerable<T> other) => View.IsSubsetOf(other);
        public bool IsSupersetOf(IEnumerable<T> other) => View.IsSupersetOf(other);
        public bool Overlaps(IEnumerable<T> other) => View.Overlaps(other);
        public bool SetEquals(IEnumerable<T> other) => View.SetEquals(other);
        public void SymmetricExceptWith(IEnumerable<T> other) { var v = View; v.SymmetricExceptWith(other); items.Clear(); foreach (var i in v) items.Add(i); }
        public void UnionWith(IEnumerable<T> other) { foreach (var i in other) Add(i); }
    }

    [Register("java/util/HashMap", DoNotGenerateAcw = true)]
    public class JavaDictionary : Java.Lang.Object, IDictionary
    {
        protected readonly Dictionary<object, object?> map = new();
        public JavaDictionary() { }
        public JavaDictionary(IDictionary items) { foreach (DictionaryEntry e in items) map[e.Key] = e.Value; }
        public JavaDictionary(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public static IntPtr ToLocalJniHandle(IDictionary? items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;
        public object? this[object key] { get => map.TryGetValue(key, out var v) ? v : null; set => map[key] = value; }
        public bool IsFixedSize => false;
        public bool IsReadOnly => false;
        public ICollection Keys => map.Keys;
        public ICollection Values => map.Values;
        public int Count => map.Count;
        public bool IsSynchronized => false;
        public object SyncRoot => map;
        public void Add(object key, object? value) => map.Add(key, value);
        public void Clear() => map.Clear();
        public bool Contains(object key) => map.ContainsKey(key);
        public IDictionaryEnumerator GetEnumerator() => ((IDictionary)map).GetEnumerator();
        public void Remove(object key) => map.Remove(key);
        public void CopyTo(Array array, int index) => ((ICollection)map).CopyTo(array, index);
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    [Register("java/util/HashMap", DoNotGenerateAcw = true)]
    public class JavaDictionary<K, V> : JavaDictionary, IDictionary<K, V> where K : notnull
    {
        public JavaDictionary() { }
        public JavaDictionary(IDictionary<K, V> items) { foreach (var e in items) map[e.Key] = e.Value; }
        public JavaDictionary(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public static IDictionary<K, V>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => GetObject<JavaDictionary<K, V>>(handle, transfer);
        public static IntPtr ToLocalJniHandle(IDictionary<K, V>? items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;
        public V this[K key] { get => (V)map[key]!; set => map[key] = value; }
        /// <summary>
        /// A fresh list is built on each call, so changing it leaves the map unchanged;
        /// Mono.Android returns a collection over the key set of the Java map.
        /// </summary>
        public new ICollection<K> Keys { get { var l = new List<K>(); foreach (var k in map.Keys) l.Add((K)k); return l; } }
        public new ICollection<V> Values { get { var l = new List<V>(); foreach (var v in map.Values) l.Add((V)v!); return l; } }
        public void Add(K key, V value) => map.Add(key, value);
        public void Add(KeyValuePair<K, V> item) => map.Add(item.Key, item.Value);
        public bool Contains(KeyValuePair<K, V> item) => map.TryGetValue(item.Key, out var v) && Equals(v, item.Value);
        public bool ContainsKey(K key) => map.ContainsKey(key);
        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex) { foreach (var e in this) array[arrayIndex++] = e; }
        public bool Remove(K key) => map.Remove(key);
        public bool Remove(KeyValuePair<K, V> item) => Contains(item) && map.Remove(item.Key);
        public bool TryGetValue(K key, out V value)
        {
            if (map.TryGetValue(key, out var v)) { value = (V)v!; return true; }
            value = default!;
            return false;
        }
        public new IEnumerator<KeyValuePair<K, V>> GetEnumerator() { foreach (var e in map) yield return new KeyValuePair<K, V>((K)e.Key, (V)e.Value!); }
    }
}
