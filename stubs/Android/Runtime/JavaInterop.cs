// Stand-in for Java.Interop as the generated SDK bindings call it: JniPeerMembers (the instance/static method and
// field accessors), JniType, JniObjectReference, JniArgumentValue, IJavaPeerable, TypeManager. No Java VM runs
// here: every invocation returns the default value (a null reference, false, 0) and field writes are dropped,
// unless an SDK stand-in plays the Java object called (JavaObjects).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }

    public enum JniObjectReferenceType { Invalid = 0, Local = 1, Global = 2 }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Local) { Handle = handle; Type = type; }
        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
        public bool IsValid => Handle != IntPtr.Zero;
        /// <summary>
        /// Only clears the caller's copy; the real method also deletes the local or global JNI
        /// reference it names.
        /// </summary>
        public static void Dispose(ref JniObjectReference reference) { reference = default; }
    }

    public struct JniArgumentValue
    {
        readonly long value;
        readonly IntPtr handle;
        public JniArgumentValue(bool value) { this.value = value ? 1 : 0; handle = IntPtr.Zero; }
        public JniArgumentValue(sbyte value) { this.value = value; handle = IntPtr.Zero; }
        public JniArgumentValue(char value) { this.value = value; handle = IntPtr.Zero; }
        public JniArgumentValue(short value) { this.value = value; handle = IntPtr.Zero; }
        public JniArgumentValue(int value) { this.value = value; handle = IntPtr.Zero; }
        public JniArgumentValue(long value) { this.value = value; handle = IntPtr.Zero; }
        public JniArgumentValue(float value) { this.value = BitConverter.SingleToInt32Bits(value); handle = IntPtr.Zero; }
        public JniArgumentValue(double value) { this.value = BitConverter.DoubleToInt64Bits(value); handle = IntPtr.Zero; }
        public JniArgumentValue(IntPtr value) { this.value = 0; handle = value; }
        public JniArgumentValue(JniObjectReference value) { this.value = 0; handle = value.Handle; }
        public JniArgumentValue(IJavaPeerable? value) { this.value = 0; handle = value?.PeerReference.Handle ?? IntPtr.Zero; }
    }

    /// <summary>The Java class of a peer; with no Java VM its reference is null.</summary>
    public sealed class JniType : IDisposable
    {
        public JniType(string classname) { Name = classname; }
        public string Name { get; }
        /// <summary>
        /// Always the default, invalid reference, as no class is looked up; the real JniType finds
        /// the class in the Java VM and throws when it is missing.
        /// </summary>
        public JniObjectReference PeerReference => default;
        public void Dispose() { }
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType) : this(jniPeerTypeName, managedPeerType, false) { }

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            IsInterface = isInterface;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public bool IsInterface { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        public sealed unsafe class JniInstanceMethods
        {
            internal JniInstanceMethods(JniPeerMembers members) { Members = members; }
            public JniPeerMembers Members { get; }

            /// <summary>
            /// Gives an invalid reference and creates no Java object, where the real call
            /// constructs one with the given signature and arguments.
            /// </summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            /// <summary>
            /// Answers through JavaObjects when the peer is played there and gives false otherwise,
            /// with the arguments unread; the real call runs the Java method.
            /// </summary>
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaObjects.Call(self, encodedMember) is true;
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

            /// <summary>
            /// Like the void, object and static calls here, these ignore their arguments and give
            /// false, 0 or an invalid reference instead of calling into Java.
            /// </summary>
            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
            public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
            public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
        }

        public sealed unsafe class JniStaticMethods
        {
            internal JniStaticMethods(JniPeerMembers members) { Members = members; }
            public JniPeerMembers Members { get; }
            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => default;
        }

        public sealed class JniInstanceFields
        {
            internal JniInstanceFields(JniPeerMembers members) { Members = members; }
            public JniPeerMembers Members { get; }
            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => default;
            /// <summary>
            /// Drops the value; the real call writes the Java field.
            /// </summary>
            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) { }
        }

        public sealed class JniStaticFields
        {
            internal JniStaticFields(JniPeerMembers members) { Members = members; }
            public JniPeerMembers Members { get; }
            public JniObjectReference GetObjectValue(string encodedMember) => default;
        }
    }

    /// <summary>The Java objects that an SDK stand-in plays: a method that the bindings call on such a peer is answered
    /// by the stand-in, by its encoded name and signature (e.g. "passed.()Z"); null answers the default value.</summary>
    public static class JavaObjects
    {
        static readonly ConditionalWeakTable<IJavaPeerable, Func<string, object?>> answers = new();

        public static void Play(IJavaPeerable peer, Func<string, object?> answer) => answers.AddOrUpdate(peer, answer);

        internal static object? Call(IJavaPeerable self, string encodedMember) =>
            self != null && answers.TryGetValue(self, out var answer) ? answer(encodedMember) : null;
    }

    /// <summary>Java-to-managed type lookup used by the __TypeRegistrations of the bindings.</summary>
    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type?>> lookups = new();

        public static void RegisterPackages(string[] packages, Converter<string, Type?>[] lookup)
        {
            lock (lookups)
                for (int i = 0; i < packages.Length && i < lookup.Length; i++)
                    lookups[packages[i]] = lookup[i];
        }

        /// <summary>Finds javaType in mappings, a sorted array of "java/name:Managed.Type" entries.</summary>
        public static string? LookupTypeMapping(string[] mappings, string javaType)
        {
            int lo = 0, hi = mappings.Length - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                var entry = mappings[mid];
                int colon = entry.IndexOf(':');
                var key = colon < 0 ? entry : entry.Substring(0, colon);
                int c = string.CompareOrdinal(key, javaType);
                if (c == 0)
                    return colon < 0 ? null : entry.Substring(colon + 1);
                if (c < 0) lo = mid + 1; else hi = mid - 1;
            }
            return null;
        }
    }
}
