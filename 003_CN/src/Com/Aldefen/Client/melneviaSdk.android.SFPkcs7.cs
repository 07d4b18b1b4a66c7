/*
 * Wraps a Java PKCS#7 object so managed code can build it from a byte array or a string, read its
 * certificates and content, decrypt it, and verify it with or without detached data. Each public
 * member turns its arguments into JNI values and calls the matching Java method through the shared
 * _members table. It then wraps the returned local reference as a managed peer or copies it into a
 * managed array. The static n_* methods run the other way: the Register connector names a
 * Get...Handler factory, which builds a delegate once and caches it in a static field. That
 * delegate unwraps the raw JNI handles and calls the virtual member, so a managed subclass
 * override also answers calls made from Java.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Com.Aldefen.Callback;

namespace Com.Aldefen.Client
{
    /// <summary>
    /// Managed peer for the Java class com/aldefen/client/SFPkcs7; DoNotGenerateAcw means no Android
    /// callable wrapper is generated, so the Java class must already exist in the bound library.
    /// </summary>
    [Register("com/aldefen/client/SFPkcs7", DoNotGenerateAcw = true)]
    public class SFPkcs7 : Java.Lang.Object
    {
        /// <summary>
        /// One member table for the JNI class named here; every constructor and method call below
        /// resolves its Java method through it by name and signature, so these strings must match
        /// the Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/aldefen/client/SFPkcs7", typeof(SFPkcs7));

        /// <summary>
        /// Cached connector delegates, one per overridable Java method; each stays null until its
        /// Get...Handler factory first runs.
        /// </summary>
        static Delegate cb_getCerts;
        static Delegate cb_getEncCert;
        static Delegate cb_contentMessage;
        static Delegate cb_decryptMessage;
        static Delegate cb_verify;
        static Delegate cb_verify_arrayB;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Used together with ThresholdType by the Java.Lang.Object runtime to tell calls on this
        /// exact class apart from calls on a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when wrapping a Java object that already exists; transfer tells the peer whether it
        /// takes ownership of javaReference.
        /// </summary>
        protected SFPkcs7(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "([B)V", "")]
        public unsafe SFPkcs7(byte[] p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "([B)V";
            // A non-zero Handle means a subclass or the runtime has already bound a Java object,
            // so creating a second one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed bytes into a new Java byte[] held by a local reference, which the
            // finally block releases.
            IntPtr nativeP0 = JNIEnv.NewArray(p0);
            try
            {
                // The argument block lives on the stack, which is enough because the Java
                // constructor runs synchronously before this method returns.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                // SetHandle runs between StartCreateInstance and FinishCreateInstance so the peer
                // owns the new object before construction completes; TransferLocalRef hands the
                // local reference over to the peer.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // When p0 is null there is no Java array to copy back or delete. Otherwise any
                // change the Java constructor made to the array is copied back into p0.
                if (p0 != null)
                {
                    JNIEnv.CopyArray(nativeP0, p0);
                    JNIEnv.DeleteLocalRef(nativeP0);
                }
                GC.KeepAlive(p0);
            }
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe SFPkcs7(string p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;)V";
            if (Handle != IntPtr.Zero)
                return;

            IntPtr nativeP0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Unlike the byte[] constructor, the string argument is not copied back, so its
                // local reference is always deleted.
                JNIEnv.DeleteLocalRef(nativeP0);
            }
        }

        static Delegate GetGetCertsHandler()
        {
            if (cb_getCerts == null)
                cb_getCerts = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCerts));
            return cb_getCerts;
        }

        /// <summary>
        /// The Java side still owns native__this, hence DoNotTransfer; ToLocalJniHandle gives the
        /// returned peer a fresh local reference for the Java caller.
        /// </summary>
        static IntPtr n_GetCerts(IntPtr jnienv, IntPtr native__this)
        {
            SFPkcs7 self = GetObject<SFPkcs7>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.Certs);
        }

        public virtual unsafe SFCertSet Certs
        {
            [Register("getCerts", "()Lcom/aldefen/client/SFCertSet;", "GetGetCertsHandler")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCerts.()Lcom/aldefen/client/SFCertSet;", this, null);
                // TransferLocalRef lets the managed wrapper take over the local reference returned
                // by getCerts.
                return GetObject<SFCertSet>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetEncCertHandler()
        {
            if (cb_getEncCert == null)
                cb_getEncCert = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetEncCert));
            return cb_getEncCert;
        }

        static IntPtr n_GetEncCert(IntPtr jnienv, IntPtr native__this)
        {
            SFPkcs7 self = GetObject<SFPkcs7>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.EncCert);
        }

        public virtual unsafe SFCertificate EncCert
        {
            [Register("getEncCert", "()Lcom/aldefen/client/SFCertificate;", "GetGetEncCertHandler")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getEncCert.()Lcom/aldefen/client/SFCertificate;", this, null);
                return GetObject<SFCertificate>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetContentMessageHandler()
        {
            if (cb_contentMessage == null)
                cb_contentMessage = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ContentMessage));
            return cb_contentMessage;
        }

        static IntPtr n_ContentMessage(IntPtr jnienv, IntPtr native__this)
        {
            SFPkcs7 self = GetObject<SFPkcs7>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The override's managed byte[] is copied into a new Java array before it goes back to
            // Java.
            return JNIEnv.NewArray(self.ContentMessage());
        }

        [Register("contentMessage", "()[B", "GetContentMessageHandler")]
        public virtual unsafe byte[] ContentMessage()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("contentMessage.()[B", this, null);
            // GetArray copies the Java byte[] into a new managed array and, because of
            // TransferLocalRef, releases the returned local reference.
            return (byte[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        static Delegate GetDecryptMessage_Lcom_aldefen_client_SFCertificate_Ljava_lang_String_Lcom_aldefen_callback_DecryptCallBack_Handler()
        {
            if (cb_decryptMessage == null)
                cb_decryptMessage = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_DecryptMessage));
            return cb_decryptMessage;
        }

        /// <summary>
        /// Unwraps the certificate, string and callback handles without taking ownership, then
        /// calls the virtual DecryptMessage, so a managed override receives plain managed
        /// arguments.
        /// </summary>
        static void n_DecryptMessage(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            SFPkcs7 self = GetObject<SFPkcs7>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            SFCertificate certificate = GetObject<SFCertificate>(native_p0, JniHandleOwnership.DoNotTransfer);
            string text = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            IDecryptCallBack callback = GetObject<IDecryptCallBack>(native_p2, JniHandleOwnership.DoNotTransfer);
            self.DecryptMessage(certificate, text, callback);
        }

        [Register("decryptMessage", "(Lcom/aldefen/client/SFCertificate;Ljava/lang/String;Lcom/aldefen/callback/DecryptCallBack;)V", "GetDecryptMessage_Lcom_aldefen_client_SFCertificate_Ljava_lang_String_Lcom_aldefen_callback_DecryptCallBack_Handler")]
        public virtual unsafe void DecryptMessage(SFCertificate p0, string p1, IDecryptCallBack p2)
        {
            // Only the string needs a temporary Java object; the certificate and callback are
            // passed through their existing handles, and a null argument becomes a Java null.
            IntPtr nativeP1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JniArgumentValue(nativeP1);
                // The callback is cast to Java.Lang.Object to reach its handle, so an
                // IDecryptCallBack implementation that does not derive from Java.Lang.Object
                // throws InvalidCastException here.
                args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : ((Java.Lang.Object)p2).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("decryptMessage.(Lcom/aldefen/client/SFCertificate;Ljava/lang/String;Lcom/aldefen/callback/DecryptCallBack;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP1);
                // Keeps both peers from being collected while Java may still be using their
                // handles during the call.
                GC.KeepAlive(p0);
                GC.KeepAlive(p2);
            }
        }

        static Delegate GetVerifyHandler()
        {
            if (cb_verify == null)
                cb_verify = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_Verify));
            return cb_verify;
        }

        static IntPtr n_Verify(IntPtr jnienv, IntPtr native__this)
        {
            SFPkcs7 self = GetObject<SFPkcs7>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.Verify());
        }

        [Register("verify", "()Lcom/aldefen/client/SFCertificate;", "GetVerifyHandler")]
        public virtual unsafe SFCertificate Verify()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("verify.()Lcom/aldefen/client/SFCertificate;", this, null);
            return GetObject<SFCertificate>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetVerify_arrayBHandler()
        {
            if (cb_verify_arrayB == null)
                cb_verify_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_Verify_arrayB));
            return cb_verify_arrayB;
        }

        static IntPtr n_Verify_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SFPkcs7 self = GetObject<SFPkcs7>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java array into a managed one for the override. Afterwards, any change
            // the override makes is written back, so the Java caller sees it in its own array. For
            // example, if the override sets data[0] to 7, the Java array's first element also
            // becomes 7.
            byte[] data = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr result = JNIEnv.ToLocalJniHandle(self.Verify(data));
            if (data != null)
                JNIEnv.CopyArray(data, native_p0);
            return result;
        }

        [Register("verify", "([B)Lcom/aldefen/client/SFCertificate;", "GetVerify_arrayBHandler")]
        public virtual unsafe SFCertificate Verify(byte[] p0)
        {
            // Follows the same copy-in, copy-back pattern as the byte[] constructor. The verify
            // call cannot change the caller's array unless the Java method writes into it.
            IntPtr nativeP0 = JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("verify.([B)Lcom/aldefen/client/SFCertificate;", this, args);
                return GetObject<SFCertificate>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                if (p0 != null)
                {
                    JNIEnv.CopyArray(nativeP0, p0);
                    JNIEnv.DeleteLocalRef(nativeP0);
                }
                GC.KeepAlive(p0);
            }
        }
    }
}
