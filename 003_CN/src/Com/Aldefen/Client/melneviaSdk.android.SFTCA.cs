/*
 * Exposes the static methods of a Java SDK class to managed code, plus a no-argument constructor
 * and a KeyMode property. Each method follows the same pattern. String arguments become temporary
 * Java strings, and the Context or callback arguments are passed by their existing handles. The
 * static Java method is then called by name and signature through _members.StaticMethods, and the
 * temporary strings are deleted in a finally block. Methods that take an ICommonCallBack return
 * nothing here. CooperateConfig, Initialize and SelectAccount return the Java int unchanged, and
 * no managed code interprets it. None of these Register attributes names a connector, so none of
 * these members can be overridden from Java.
 */
using System;
using Android.Runtime;
using Android.Content;
using Java.Interop;
using Com.Aldefen.Callback;

namespace Com.Aldefen.Client
{
    /// <summary>
    /// Static entry points of the Java class com/aldefen/client/SFTCA; almost every member is static,
    /// so instances are rarely needed.
    /// </summary>
    [Register("com/aldefen/client/SFTCA", DoNotGenerateAcw = true)]
    public class SFTCA : Java.Lang.Object
    {
        /// <summary>
        /// One member table for the JNI class named here; both instance creation and every static
        /// call resolve their Java method through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/aldefen/client/SFTCA", typeof(SFTCA));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether the peer takes ownership of
        /// javaReference.
        /// </summary>
        protected SFTCA(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe SFTCA() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // A non-zero Handle means a Java object is already bound, so no new one is created.
            if (Handle != IntPtr.Zero)
                return;

            // The no-argument constructor needs no argument block, so null is passed to both
            // creation steps.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// This value is not cached: every read makes a fresh static call to getKeyMode and returns
        /// its int as is.
        /// </summary>
        public static unsafe int KeyMode
        {
            [Register("getKeyMode", "()I", "")]
            get
            {
                return _members.StaticMethods.InvokeInt32Method("getKeyMode.()I", null);
            }
        }

        [Register("active", "(Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", "")]
        public static unsafe void Active(string p0, ICommonCallBack p1)
        {
            // The local reference created here is deleted in the finally block even if the Java
            // call throws.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeP0);
                // The callback must derive from Java.Lang.Object for this cast to succeed; a null
                // callback is passed to Java as null.
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                _members.StaticMethods.InvokeVoidMethod("active.(Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP0);
                // The callback peer must stay alive until the Java call returns, because only its
                // raw handle was passed.
                GC.KeepAlive(p1);
            }
        }

        [Register("bindingAccount", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", "")]
        public static unsafe void BindingAccount(string p0, string p1, string p2, ICommonCallBack p3)
        {
            // Each string gets its own local reference, and all three are deleted in the finally
            // block.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            IntPtr nativeP1 = JNIEnv.NewString(p1);
            IntPtr nativeP2 = JNIEnv.NewString(p2);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(nativeP0);
                args[1] = new JniArgumentValue(nativeP1);
                args[2] = new JniArgumentValue(nativeP2);
                // The callback goes last, matching the CommonCallBack position in the Java
                // signature.
                args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : ((Java.Lang.Object)p3).Handle);
                _members.StaticMethods.InvokeVoidMethod("bindingAccount.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP0);
                JNIEnv.DeleteLocalRef(nativeP1);
                JNIEnv.DeleteLocalRef(nativeP2);
                GC.KeepAlive(p3);
            }
        }

        [Register("changeUserPin", "(Ljava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", "")]
        public static unsafe void ChangeUserPin(string p0, string p1, ICommonCallBack p2)
        {
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            IntPtr nativeP1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeP0);
                args[1] = new JniArgumentValue(nativeP1);
                args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : ((Java.Lang.Object)p2).Handle);
                _members.StaticMethods.InvokeVoidMethod("changeUserPin.(Ljava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP0);
                JNIEnv.DeleteLocalRef(nativeP1);
                GC.KeepAlive(p2);
            }
        }

        [Register("cooperateConfig", "(Ljava/lang/String;Ljava/lang/String;)I", "")]
        public static unsafe int CooperateConfig(string p0, string p1) 
        {
            // Both strings become temporary Java strings, and the int result goes straight back to
            // the caller.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            IntPtr nativeP1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeP0);
                args[1] = new JniArgumentValue(nativeP1);
                return _members.StaticMethods.InvokeInt32Method("cooperateConfig.(Ljava/lang/String;Ljava/lang/String;)I", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP0);
                JNIEnv.DeleteLocalRef(nativeP1);
            }
        }

        [Register("initialize", "(Landroid/content/Context;Ljava/lang/String;)I", "")]
        public static unsafe int Initialize(Context p0, string p1) 
        {
            // Only the string is converted. The Context is passed by its existing handle, and
            // GC.KeepAlive below keeps its peer alive for the duration of the call.
            IntPtr nativeP1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JniArgumentValue(nativeP1);
                return _members.StaticMethods.InvokeInt32Method("initialize.(Landroid/content/Context;Ljava/lang/String;)I", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP1);
                GC.KeepAlive(p0);
            }
        }

        [Register("resetUser", "(Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", "")]
        public static unsafe void ResetUser(string p0, ICommonCallBack p1)
        {
            // The string becomes a temporary local reference; the callback handle is passed
            // unchanged, or as null when p1 is null.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeP0);
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                _members.StaticMethods.InvokeVoidMethod("resetUser.(Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP0);
                GC.KeepAlive(p1);
            }
        }

        [Register("resetUserPinWithAdminPin", "(Ljava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", "")]
        public static unsafe void ResetUserPinWithAdminPin(string p0, string p1, ICommonCallBack p2)
        {
            // Two string arguments get separate local references, both deleted in the finally
            // block.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            IntPtr nativeP1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeP0);
                args[1] = new JniArgumentValue(nativeP1);
                args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : ((Java.Lang.Object)p2).Handle);
                _members.StaticMethods.InvokeVoidMethod("resetUserPinWithAdminPin.(Ljava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP0);
                JNIEnv.DeleteLocalRef(nativeP1);
                GC.KeepAlive(p2);
            }
        }

        [Register("selectAccount", "(Ljava/lang/String;)I", "")]
        public static unsafe int SelectAccount(string p0)
        {
            // The int returned by selectAccount is passed back unchanged.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                return _members.StaticMethods.InvokeInt32Method("selectAccount.(Ljava/lang/String;)I", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP0);
            }
        }

        [Register("setCurrentContext", "(Landroid/content/Context;)V", "")]
        public static unsafe void SetCurrentContext(Context p0)
        {
            // There are no temporary strings to delete here, so the finally block only keeps the
            // Context peer alive.
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                _members.StaticMethods.InvokeVoidMethod("setCurrentContext.(Landroid/content/Context;)V", args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        [Register("verifyUserPin", "(Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", "")]
        public static unsafe void VerifyUserPin(string p0, ICommonCallBack p1)
        {
            // The string is passed as a temporary Java string, whose local reference is deleted
            // after the call; the callback handle is passed unchanged.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeP0);
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                _members.StaticMethods.InvokeVoidMethod("verifyUserPin.(Ljava/lang/String;Lcom/aldefen/callback/CommonCallBack;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP0);
                GC.KeepAlive(p1);
            }
        }
    }
}
