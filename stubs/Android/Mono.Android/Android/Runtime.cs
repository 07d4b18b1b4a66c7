// Stand-in for Mono.Android's Android.Runtime: JNIEnv (strings and arrays over the one handle
// table of Java.Interop's stand-in), RegisterAttribute, IJavaObject, XAPeerMembers.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor | AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged; Xamarin.Android wraps it so that an exception thrown in
        /// the delegate is passed on to Java rather than leaving the native call.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class JNIEnv
    {
        public static IntPtr NewString(string text) => JniHandles.Add(text, false);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string)JniHandles.Get(value);
            Release(value, transfer);
            return text;
        }

        public static void DeleteLocalRef(IntPtr handle) => JniHandles.Delete(handle, false);

        public static void DeleteGlobalRef(IntPtr handle) => JniHandles.Delete(handle, true);

        /// <summary>A Java array holding a copy of array.</summary>
        public static IntPtr NewArray<T>(T[] array) => JniHandles.Add(array?.Clone(), false);

        public static Array GetArray(IntPtr arrayPtr, JniHandleOwnership transfer, Type elementType)
        {
            var array = (Array)JniHandles.Get(arrayPtr);
            Release(arrayPtr, transfer);
            if (array == null)
                return null;
            var copy = Array.CreateInstance(elementType, array.Length);
            Array.Copy(array, copy, array.Length);
            return copy;
        }

        public static T[] GetArray<T>(IntPtr arrayPtr) => (T[])GetArray(arrayPtr, JniHandleOwnership.DoNotTransfer, typeof(T));

        /// <summary>Java array → .NET array (after a call that may have written into it).</summary>
        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            if (src != IntPtr.Zero && dest != null)
                Array.Copy((Array)JniHandles.Get(src), dest, dest.Length);
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            if (src != null && dest != IntPtr.Zero)
                Array.Copy(src, (Array)JniHandles.Get(dest), src.Length);
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => JniHandles.FromJava(value);

        static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(handle);
            else if (transfer == JniHandleOwnership.TransferGlobalRef)
                DeleteGlobalRef(handle);
        }
    }
}
