// Stand-in for the Java VM behind Java.Interop: one handle table for every object handed across
// (peers, strings, arrays, classes), the Java objects' fields, and the registry of the Java
// classes that the stand-ins (e.g. stubs/CertSdk) write in C#.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>A Java class written in C#. self is the peer (null for static members); member is the
    /// Java name ("&lt;init&gt;" for a constructor); args are decoded (string, int, bool, long, byte[],
    /// string[], a Java.Lang.Object/Throwable peer, or null). Returns the same kinds (null for void).
    /// Throw MissingMethodException for a member the class doesn't have: its superclass is asked next.</summary>
    public interface IJavaClass
    {
        object Invoke(Java.Lang.Object self, string member, string signature, object[] args);
    }

    public static class JavaClasses
    {
        static readonly Dictionary<string, IJavaClass> classes = new Dictionary<string, IJavaClass>();
        static readonly Dictionary<string, object> statics = new Dictionary<string, object>();

        static JavaClasses()
        {
            classes["java/lang/Object"] = new JavaLangClasses.ObjectClass();
            classes["java/lang/Throwable"] = new JavaLangClasses.ThrowableClass();
            classes["java/lang/Integer"] = new JavaLangClasses.IntegerClass();
        }

        /// <summary>Registers the Java side of a class, e.g. "cn/top/QR/sdk/main/SFQRCodeSignSDK".</summary>
        public static void Register(string jniClassName, IJavaClass javaClass)
        {
            lock (classes)
            {
                classes[jniClassName] = javaClass;
            }
        }

        /// <summary>Sets a static field; fieldId as the binding writes it: "CheckQrCodeNotMatchedUser.I".</summary>
        public static void SetStaticField(string jniClassName, string fieldId, object value)
        {
            lock (statics)
            {
                statics[jniClassName + " " + fieldId] = value;
            }
        }

        internal static object GetStaticField(string jniClassName, string fieldId)
        {
            lock (statics)
            {
                if (statics.TryGetValue(jniClassName + " " + fieldId, out var value))
                    return value;
            }
            throw new Java.Lang.NoSuchFieldError(jniClassName.Replace('/', '.') + "." + fieldId + ": static field never set");
        }

        /// <summary>An instance field of a Java object as Java sees it (fieldId "errCode.I"); unset → null.</summary>
        public static object GetField(Java.Lang.Object self, string fieldId) => JniPeerMembers.Instance(self).Fields.TryGetValue(fieldId, out var v) ? v : null;

        public static void SetField(Java.Lang.Object self, string fieldId, object value) => JniPeerMembers.Instance(self).Fields[fieldId] = value;

        /// <summary>The .NET peer behind self (e.g. the CertApiException whose wrapper a Java method gets).</summary>
        public static IJavaObject PeerOf(Java.Lang.Object self) => self == null ? null : JniPeerMembers.Instance(self).Peer;

        internal static IJavaClass Find(string jniClassName)
        {
            lock (classes)
            {
                return jniClassName != null && classes.TryGetValue(jniClassName, out var c) ? c : null;
            }
        }

        /// <summary>The JNI class names from type up its managed bases (Register names), then java/lang/Object.</summary>
        internal static List<string> Chain(string first, Type type)
        {
            var names = new List<string>();
            if (first != null)
                names.Add(first);
            for (; type != null; type = type.BaseType)
            {
                var name = type.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                if (name != null && !names.Contains(name))
                    names.Add(name);
            }
            if (!names.Contains("java/lang/Object"))
                names.Add("java/lang/Object");
            return names;
        }

        /// <summary>Calls member on the first class of chain that has it; a constructor nobody writes
        /// only creates the object.</summary>
        internal static object Call(List<string> chain, Java.Lang.Object self, string member, string signature, object[] args)
        {
            foreach (var name in chain)
            {
                var c = Find(name);
                if (c == null)
                    continue;
                try
                {
                    return c.Invoke(self, member, signature, args);
                }
                catch (MissingMethodException)
                {
                }
            }
            if (member == "<init>")
                return null;
            var registered = chain.Find(n => n != "java/lang/Object" && Find(n) != null);
            throw new Java.Lang.NoSuchMethodError(chain[0].Replace('/', '.') + "." + member + signature + (registered == null ? ": Java class not registered" : ": no such method in Java class " + registered.Replace('/', '.')));
        }
    }

    /// <summary>A Java object: its class and its fields (the beans).</summary>
    internal sealed class JavaInstance
    {
        public Type PeerType;
        public string ClassName;
        public IJavaObject Peer;
        public Java.Lang.Object Self;
        public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
    }

    /// <summary>A Java class object (JniType.PeerReference).</summary>
    internal sealed class JavaClassRef
    {
        public string Name;
    }

    /// <summary>The JNI reference table: handle → string, array, JavaInstance or JavaClassRef.</summary>
    internal static class JniHandles
    {
        static readonly Dictionary<long, (object Value, bool Global)> table = new Dictionary<long, (object, bool)>();
        static long next = 0x1000;

        public static IntPtr Add(object value, bool global)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (table)
            {
                next += 8;
                table[next] = (value, global);
                return new IntPtr(next);
            }
        }

        public static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (table)
            {
                if (table.TryGetValue(handle.ToInt64(), out var e))
                    return e.Value;
            }
            throw new InvalidOperationException("JNI ERROR: invalid reference 0x" + handle.ToString("x"));
        }

        public static void Delete(IntPtr handle, bool global)
        {
            lock (table)
            {
                if (table.TryGetValue(handle.ToInt64(), out var e) && e.Global == global)
                    table.Remove(handle.ToInt64());
            }
        }

        /// <summary>A new Java object of type's class, held by a local reference.</summary>
        public static IntPtr NewObject(Type type) => Add(new JavaInstance { PeerType = type, ClassName = JavaClasses.Chain(null, type)[0] }, false);

        /// <summary>Binds peer to the object behind value; returns peer's own (global) handle.</summary>
        public static IntPtr Attach(IJavaObject peer, IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return IntPtr.Zero;
            var o = Get(value) as JavaInstance ?? throw new InvalidOperationException("JNI ERROR: 0x" + value.ToString("x") + " is no Java object");
            o.Peer ??= peer;
            if (o.Self == null && peer is Java.Lang.Object self)
                o.Self = self;
            if (transfer == JniHandleOwnership.TransferLocalRef)
                Delete(value, false);
            return Add(o, true);
        }

        /// <summary>The Java.Lang.Object that Java code sees as "this" (a Throwable gets a wrapper on the same object).</summary>
        public static Java.Lang.Object Self(IJavaObject peer)
        {
            if (peer == null)
                return null;
            var o = (JavaInstance)Get(peer.Handle);
            return o.Self ?? new Java.Lang.Object(peer.Handle, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>What Java gets from a reference: string/array as is, the peer of an object.</summary>
        public static object ToJava(IntPtr handle)
        {
            var value = Get(handle);
            return value is JavaInstance o ? o.Peer : value;
        }

        /// <summary>A new local reference to what Java hands back.</summary>
        public static IntPtr FromJava(object value)
        {
            if (value is IJavaObject peer)
                return peer.Handle == IntPtr.Zero ? IntPtr.Zero : Add(Get(peer.Handle), false);
            if (value is int boxed)
                return FromJava(new Java.Lang.Integer(boxed));
            if (value is JavaInstance || value is string || value is Array || value is JavaClassRef || value == null)
                return Add(value, false);
            throw new ArgumentException("A Java method can't return a " + value.GetType());
        }
    }
}
