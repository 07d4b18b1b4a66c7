// Stand-in for Mono.Android's Java.Lang peers (Object, Throwable and its kin, Integer) and the
// Java side of java.lang.Object / Throwable / Integer that every Java VM has.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    /// <summary>
    /// ToString, Equals and GetHashCode are not overridden here, so they behave as System.Object's.
    /// Mono.Android's Java.Lang.Object forwards them to Java's toString, equals and hashCode.
    /// </summary>
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr handle;

        /// <summary>A new Java object of this type's class (a managed subclass such as a callback).</summary>
        public Object()
        {
            SetHandle(JniHandles.NewObject(GetType()), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = JniHandles.Attach(this, value, transfer);
        }

        /// <summary>The peer of a Java object: the one it has if it is a T, else a new T over the same object.</summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            try
            {
                var o = JniHandles.Get(handle) as JavaInstance ?? throw new InvalidCastException("JNI reference 0x" + handle.ToString("x") + " is no Java object");
                if (o.Peer is T peer)
                    return peer;
                // If T is an interface or abstract type and the object has no matching peer, the
                // cast fails here. Mono.Android instead wraps the object in the type's Invoker
                // class.
                if (!typeof(T).IsInterface && !typeof(T).IsAbstract)
                    return (T)Activator.CreateInstance(typeof(T), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
                throw new InvalidCastException(o.ClassName.Replace('/', '.') + " cannot be cast to " + typeof(T));
            }
            finally
            {
                if (transfer == JniHandleOwnership.TransferLocalRef)
                    JNIEnv.DeleteLocalRef(handle);
            }
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T>(handle, transfer);

        public void Dispose()
        {
            JNIEnv.DeleteGlobalRef(handle);
            handle = IntPtr.Zero;
        }
    }

    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));
        IntPtr handle;

        public Throwable(IntPtr javaReference, JniHandleOwnership transfer)
        {
            if (javaReference != IntPtr.Zero)
                SetHandle(javaReference, transfer);
        }

        public Throwable() : this(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Create("()V");
        }

        public Throwable(string message) : this(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Create("(Ljava/lang/String;)V", message);
        }

        public Throwable(string message, Throwable cause) : this(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Create("(Ljava/lang/String;Ljava/lang/Throwable;)V", message, cause);
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>Java's getMessage(), answered by the object's Java class.</summary>
        public override unsafe string Message => handle == IntPtr.Zero ? base.Message : JNIEnv.GetString(JniPeerMembers.InstanceMethods.InvokeVirtualObjectMethod("getMessage.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = JniHandles.Attach(this, value, transfer);
        }

        void Create(string signature, params object[] args)
        {
            SetHandle(JniHandles.NewObject(GetType()), JniHandleOwnership.TransferLocalRef);
            JavaClasses.Call(JavaClasses.Chain(null, GetType()), JniHandles.Self(this), "<init>", signature, args);
        }

        public void Dispose()
        {
            JNIEnv.DeleteGlobalRef(handle);
            handle = IntPtr.Zero;
        }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(string message, Throwable cause) : base(message, cause) { }
    }

    [Register("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public class RuntimeException : Exception
    {
        public RuntimeException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public RuntimeException(string message) : base(message) { }
    }

    [Register("java/lang/Error", DoNotGenerateAcw = true)]
    public class Error : Throwable
    {
        public Error(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Error(string message) : base(message) { }
    }

    [Register("java/lang/NoSuchMethodError", DoNotGenerateAcw = true)]
    public class NoSuchMethodError : Error
    {
        public NoSuchMethodError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public NoSuchMethodError(string message) : base(message) { }
    }

    [Register("java/lang/NoSuchFieldError", DoNotGenerateAcw = true)]
    public class NoSuchFieldError : Error
    {
        public NoSuchFieldError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public NoSuchFieldError(string message) : base(message) { }
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Integer", typeof(Integer));

        internal Integer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public unsafe Integer(int value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(value);
            SetHandle(_members.InstanceMethods.StartCreateInstance("(I)V", GetType(), __args).Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(I)V", this, __args);
        }

        public override JniPeerMembers JniPeerMembers => _members;

        public unsafe int IntValue() => _members.InstanceMethods.InvokeVirtualInt32Method("intValue.()I", this, null);

        public override string ToString() => IntValue().ToString();

        public static explicit operator int(Integer value) => value.IntValue();
    }
}

namespace Java.Interop
{
    /// <summary>The Java side of java.lang.Object, Throwable and Integer.</summary>
    internal static class JavaLangClasses
    {
        internal sealed class ObjectClass : IJavaClass
        {
            public object Invoke(Java.Lang.Object self, string member, string signature, object[] args)
            {
                switch (member + signature)
                {
                    case "<init>()V": return null;
                    case "hashCode()I": return self.Handle.GetHashCode();
                    case "equals(Ljava/lang/Object;)Z": return args[0] is Android.Runtime.IJavaObject o && JniHandles.Get(o.Handle) == JniHandles.Get(self.Handle);
                    case "toString()Ljava/lang/String;": return JniPeerMembers.Instance(self).ClassName.Replace('/', '.') + "@" + self.Handle.ToString("x");
                }
                throw new MissingMethodException("java/lang/Object", member);
            }
        }

        internal sealed class ThrowableClass : IJavaClass
        {
            const string Detail = "detailMessage.Ljava/lang/String;", Cause = "cause.Ljava/lang/Throwable;";

            public object Invoke(Java.Lang.Object self, string member, string signature, object[] args)
            {
                switch (member + signature)
                {
                    case "<init>()V": return null;
                    case "<init>(Ljava/lang/String;)V": JavaClasses.SetField(self, Detail, args[0]); return null;
                    case "<init>(Ljava/lang/String;Ljava/lang/Throwable;)V": JavaClasses.SetField(self, Detail, args[0]); JavaClasses.SetField(self, Cause, args[1]); return null;
                    // The message comes from System.Exception.ToString of the managed peer, which
                    // includes the type name and stack trace. Java sets it to cause.toString(),
                    // which is only the class name and message.
                    case "<init>(Ljava/lang/Throwable;)V": JavaClasses.SetField(self, Detail, (args[0] as System.Exception)?.ToString()); JavaClasses.SetField(self, Cause, args[0]); return null;
                    case "getMessage()Ljava/lang/String;":
                    case "getLocalizedMessage()Ljava/lang/String;": return JavaClasses.GetField(self, Detail);
                    case "getCause()Ljava/lang/Throwable;": return JavaClasses.GetField(self, Cause);
                }
                // Members not listed here, toString among them, fall through to java/lang/Object.
                // So a Throwable's toString gives the class name and handle, not Java's class name
                // and message.
                throw new MissingMethodException("java/lang/Throwable", member);
            }
        }

        internal sealed class IntegerClass : IJavaClass
        {
            public object Invoke(Java.Lang.Object self, string member, string signature, object[] args)
            {
                switch (member + signature)
                {
                    case "<init>(I)V": JavaClasses.SetField(self, "value.I", args[0]); return null;
                    case "intValue()I": return JavaClasses.GetField(self, "value.I");
                }
                // equals and hashCode fall through to java/lang/Object, so two Integers compare by
                // object identity here, not by value as in Java.
                throw new MissingMethodException("java/lang/Integer", member);
            }
        }
    }
}

namespace Java.Util
{
    [Register("java/util/Date", DoNotGenerateAcw = true)]
    public class Date : Java.Lang.Object
    {
        protected Date(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Security
{
    [Register("java/security/PublicKey", DoNotGenerateAcw = true)]
    public interface IPublicKey : IJavaObject
    {
    }
}

namespace Java.Security.Cert
{
    [Register("java/security/cert/X509Certificate", DoNotGenerateAcw = true)]
    public class X509Certificate : Java.Lang.Object
    {
        protected X509Certificate(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }
        /// <summary>
        /// Path returns the full path. java.io.File.getPath, and toString, return the path exactly
        /// as it was given to the constructor.
        /// </summary>
        public string Path => AbsolutePath;
        public string Name => System.IO.Path.GetFileName(AbsolutePath);

        public bool Exists() => System.IO.File.Exists(AbsolutePath) || System.IO.Directory.Exists(AbsolutePath);

        public override string ToString() => AbsolutePath;
    }
}
