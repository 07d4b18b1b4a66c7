/*
 * Wraps the Java class cn/alrilix/selrolio/Certificate so managed code can create it from a byte
 * array or a string and call its methods through JNI, and so Java callers can reach managed
 * overrides of those methods. Each managed member turns its arguments into JNI local references,
 * invokes the Java member through the shared _members table by a "name.signature" key, converts
 * the result back, and releases any references it made in a finally block. Each virtual member
 * also has a static n_ callback, handed to the runtime through a cached delegate named in its
 * Register attribute, which reverses the conversion and calls the managed member. Byte array
 * arguments are copied back after the call in both directions, so the caller sees any changes the
 * callee made to its buffer.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace CN.Alrilix.Selrolio
{
    /// <summary>
    /// Binds this managed type to the existing Java class of that name. DoNotGenerateAcw means no
    /// Java stub class is produced for this type; calls go to the Java class that already exists.
    /// </summary>
    [Register("cn/alrilix/selrolio/Certificate", DoNotGenerateAcw = true)]
    public class Certificate : Java.Lang.Object
    {
        /// <summary>
        /// Shared by all members of this class. It holds the JNI class reference and caches the
        /// field and method IDs looked up by the strings passed to it. Each "name.signature" key
        /// below must match the Java declaration exactly, or the lookup fails at run time. For
        /// example, "notAfter.()Ljava/util/Date;" names a method that takes nothing and returns
        /// java.util.Date.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("cn/alrilix/selrolio/Certificate", typeof(Certificate));

        /// <summary>
        /// Reads and writes the Java instance field "cert" directly rather than through a Java
        /// getter, so no Java method logic runs on access. It is protected, so only subclasses can
        /// reach the raw field.
        /// </summary>
        [Register("cert")]
        protected Java.Security.Cert.X509Certificate Cert {
            // GetObjectValue returns a new local reference to the field's value. TransferLocalRef
            // gives ownership of that reference to GetObject, which wraps it as an
            // X509Certificate, so the getter has nothing left to release.
            get { return Java.Lang.Object.GetObject<Java.Security.Cert.X509Certificate> (_members.InstanceFields.GetObjectValue("cert.Ljava/security/cert/X509Certificate;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set {
                // The setter needs a JNI handle for the managed wrapper. ToLocalJniHandle makes a
                // fresh local reference, which this setter owns and must delete.
                var native_value = Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                try {
                    // The field key carries the JNI type descriptor after the dot, as a method key
                    // does. The value is wrapped in a JniObjectReference so SetValue can store it
                    // into the Java field.
                    _members.InstanceFields.SetValue("cert.Ljava/security/cert/X509Certificate;", this, new JniObjectReference (native_value));
                } finally {
                    // Runs whether or not SetValue throws, so the local reference made above is
                    // never leaked. The field itself keeps its own reference to the object, so
                    // deleting the local one does not clear it.
                    Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Raw JNI class handle for other code in this assembly that needs the Java class, for
        /// example to look up members by hand.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Exposes this class's member table to the Java.Lang.Object base class, so the base
        /// invocation machinery resolves IDs against cn/alrilix/selrolio/Certificate rather than
        /// java.lang.Object.
        /// </summary>
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this tells the runtime which Java class and managed type
        /// this wrapper declares. When the instance is a managed subclass, the runtime can call
        /// this class's implementation non-virtually. A subclass override that calls the base
        /// member then reaches the Java code instead of looping back through Java into its own n_
        /// callback.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed counterpart of ThresholdClass. The invocation helpers compare the instance's
        /// runtime type against it to choose virtual or non-virtual dispatch.
        /// </summary>
        protected override System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime needs a managed wrapper for a Java object that already exists,
        /// such as one returned from a call or passed to an n_ callback. The transfer argument says
        /// whether the wrapper takes over the given reference or only borrows it.
        /// </summary>
        protected Certificate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds a new Java object through its constructor taking one byte array; "([B)V" is
        /// byte[] in, void out.
        /// </summary>
        [Register (".ctor", "([B)V", "")]
        public unsafe Certificate (byte[] p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call above passes no handle. Handle is already set here only if the peer
            // was bound to a Java object during base construction, for example when Java created
            // the object first. Returning then avoids creating a second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed bytes into a new Java byte array. The finally block below
            // releases that local array.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                // One slot for the single constructor argument. Stack allocation needs no cleanup,
                // and it lives only until this call returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // StartCreateInstance allocates the Java object without running its constructor.
                // Passing this.GetType() lets a managed subclass be created as its own Java type
                // rather than this base class.
                var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
                // The handle must be set before FinishCreateInstance runs the Java constructor. If
                // that constructor calls an overridable method, the n_ callback can then find this
                // managed peer. TransferLocalRef makes the peer own the local reference returned
                // above.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object allocated above, with the same signature
                // and arguments. Until this returns, the Java object is not initialised.
                _members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
            } finally {
						// Copies the Java array back into p0, so changes the Java constructor made
						// to the buffer reach the caller, then deletes the local array. The null
						// check means a null argument is neither copied back nor released.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

				// Keeps the managed array reachable until after the native call and the copy-back,
				// so the collector cannot reclaim it while JNI is still using it.
				GC.KeepAlive (p0);
			}
        }


        /// <summary>
        /// Builds the Java object through its String constructor, in the same allocate, bind and
        /// run-constructor order as the byte array overload.
        /// </summary>
        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe Certificate (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as the byte array constructor: if construction already bound a Java
            // object, no second one is made.
            if (Handle != IntPtr.Zero)
                return;

            // Converts the managed string to a Java string local reference, which this constructor
            // owns and deletes in the finally block.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Allocation only; the String constructor itself runs in FinishCreateInstance
                // after the handle is bound.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
                // Binding here, before FinishCreateInstance, lets Java-to-managed callbacks made
                // during the Java constructor reach this object.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                // Strings are immutable on both sides, so unlike the byte array overload there is
                // nothing to copy back; the reference is only released.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='getPublicKey' and count(parameter)=0]"
        public virtual unsafe Java.Security.IPublicKey PublicKey {
            // The third argument names the static method that supplies the callback delegate when
            // a managed subclass overrides this property.
            [Register ("getPublicKey", "()Ljava/security/PublicKey;", "GetGetPublicKeyHandler")]
            get {
                // Invokes with no arguments, so the argument pointer is null. The returned local
                // reference is handed to GetObject, which wraps it as an IPublicKey and takes
                // ownership.
                return Java.Lang.Object.GetObject<Java.Security.IPublicKey> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPublicKey.()Ljava/security/PublicKey;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Caches the callback delegate in a static field. It is then created only once and stays
        /// reachable for as long as Java may call it.
        /// </summary>
        private static Delegate cb_getPublicKey;

        /// <summary>
        /// Creates the delegate on first use and returns the same instance after that. It is found
        /// through the name given in the getter's Register attribute.
        /// </summary>
        private static Delegate GetGetPublicKeyHandler ()
        {
            if (cb_getPublicKey == null)
                cb_getPublicKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPublicKey);
            return cb_getPublicKey;
        }

        /// <summary>
        /// Entry point when Java calls getPublicKey() on a managed subclass. It finds the managed
        /// peer without taking ownership of the borrowed handle, reads the overridden property, and
        /// returns a new local reference to the result for the Java caller.
        /// </summary>
        static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublicKey);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='getXCert' and count(parameter)=0]"
        public virtual unsafe Java.Security.Cert.X509Certificate XCert {
            [Register ("getXCert", "()Ljava/security/cert/X509Certificate;", "GetGetXCertHandler")]
            get {
                // Same ownership pattern as PublicKey: the local reference from the call is
                // transferred to the new wrapper.
                return Java.Lang.Object.GetObject<Java.Security.Cert.X509Certificate> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getXCert.()Ljava/security/cert/X509Certificate;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Delegate cache for getXCert, used only by GetGetXCertHandler below.
        /// </summary>
        private static Delegate cb_getXCert;

        /// <summary>
        /// The delegate type Func&lt;IntPtr, IntPtr, IntPtr&gt; matches the JNI shape: environment,
        /// this, and an object return.
        /// </summary>
        private static Delegate GetGetXCertHandler ()
        {
            if (cb_getXCert == null)
                cb_getXCert = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetXCert);
            return cb_getXCert;
        }

        /// <summary>
        /// Reverse path for getXCert: borrows the Java this handle, calls the managed override, and
        /// returns a new local reference to its result.
        /// </summary>
        static IntPtr n_GetXCert (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).XCert);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='changePin' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("changePin", "(Ljava/lang/String;Ljava/lang/String;)V", "GetChangePin_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void ChangePin (string p0, string p1)
        {
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                // Two argument slots, filled in the order the Java signature lists the parameters:
                // first String, then second String.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                // A void call, so nothing comes back to convert. Exceptions thrown by the Java
                // method surface here, and the finally block still deletes both strings.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("changePin.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                // Both string references are deleted together. A Java string reference made for an
                // argument is never kept past this call.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }
        /// <summary>
        /// Delegate cache for changePin. The Action type has four IntPtr parameters: environment,
        /// this, and the two strings.
        /// </summary>
        private static Delegate cb_changePin_Ljava_lang_String_Ljava_lang_String_;

        private static Delegate GetChangePin_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_changePin_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_changePin_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ChangePin_Ljava_lang_String_Ljava_lang_String_);
            return cb_changePin_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for changePin. The string handles belong to the Java caller's frame, so
        /// DoNotTransfer reads them without deleting them.
        /// </summary>
        static void n_ChangePin_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual member, which runs the managed override. Nothing is returned to
            // Java.
            __this.ChangePin (p0, p1);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='checkHashAlg' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("checkHashAlg", "(Ljava/lang/String;)Z", "GetCheckHashAlg_Ljava_lang_String_Handler")]
        protected virtual unsafe bool CheckHashAlg (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // A JNI boolean maps straight to bool, so no reference is created for the result
                // and only the argument needs releasing.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkHashAlg.(Ljava/lang/String;)Z", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        /// <summary>
        /// Delegate cache for checkHashAlg. Its Func ends in bool to match the Z return in the
        /// signature.
        /// </summary>
        private static Delegate cb_checkHashAlg_Ljava_lang_String_;

        private static Delegate GetCheckHashAlg_Ljava_lang_String_Handler ()
        {
            if (cb_checkHashAlg_Ljava_lang_String_ == null)
                cb_checkHashAlg_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CheckHashAlg_Ljava_lang_String_);
            return cb_checkHashAlg_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for checkHashAlg. The bool returned by the managed override goes back to
        /// Java as is.
        /// </summary>
        static bool n_CheckHashAlg_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.CheckHashAlg (p0);
            return __ret;
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='crlUrl' and count(parameter)=0]"
        [Register ("crlUrl", "()Ljava/lang/String;", "GetCrlUrlHandler")]
        public virtual unsafe string CrlUrl ()
        {
            // GetString with TransferLocalRef reads the characters, then deletes the local
            // reference returned by the call.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("crlUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Delegate cache for crlUrl, created on first request by GetCrlUrlHandler.
        /// </summary>
        private static Delegate cb_crlUrl;

        private static Delegate GetCrlUrlHandler ()
        {
            if (cb_crlUrl == null)
                cb_crlUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CrlUrl);
            return cb_crlUrl;
        }

        /// <summary>
        /// Reverse path for crlUrl. NewString makes a new Java string from the managed override's
        /// result, and that reference is returned to the Java caller.
        /// </summary>
        static IntPtr n_CrlUrl (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CrlUrl ());
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='decryptRaw' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register ("decryptRaw", "([B)[B", "GetDecryptRaw_arrayBHandler")]
        public virtual unsafe byte[] DecryptRaw (byte[] p0)
        {
            // Copies the input bytes into a new Java array. For example, a 16-byte p0 becomes a
            // 16-byte Java array, which the Java method sees rather than p0 itself.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decryptRaw.([B)[B", this, __args);
                // GetArray copies the returned Java bytes into a fresh managed byte[] and, through
                // TransferLocalRef, deletes the returned local reference.
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
						// Copy-back after the call: if the Java method overwrote bytes of its
						// input buffer, those changes are written into p0. The result array is
						// separate and not affected.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

				// Keeps the input array reachable until the native call and the copy-back have
				// both finished.
				GC.KeepAlive (p0);
			}
        }
        /// <summary>
        /// Delegate cache for decryptRaw. The Func takes environment, this and the array handle,
        /// and returns an array handle.
        /// </summary>
        private static Delegate cb_decryptRaw_arrayB;

        private static Delegate GetDecryptRaw_arrayBHandler ()
        {
            if (cb_decryptRaw_arrayB == null)
                cb_decryptRaw_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DecryptRaw_arrayB);
            return cb_decryptRaw_arrayB;
        }

        /// <summary>
        /// Reverse path for decryptRaw. It copies the Java input into a managed array, runs the
        /// managed override, then copies that array back into the Java one, so the Java caller sees
        /// any changes the override made to the buffer.
        /// </summary>
        static IntPtr n_DecryptRaw_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] __ret = __this.DecryptRaw (p0);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            // Returns a new Java array built from the override's result.
            return JNIEnv.NewArray (__ret);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='delete' and count(parameter)=0]"
        [Register ("delete", "()V", "GetDeleteHandler")]
        public virtual unsafe void Delete ()
        {
            // A null argument pointer matches the empty parameter list in "()V".
            _members.InstanceMethods.InvokeVirtualVoidMethod ("delete.()V", this, null);
        }
        /// <summary>
        /// Delegate cache for delete.
        /// </summary>
        private static Delegate cb_delete;

        private static Delegate GetDeleteHandler ()
        {
            if (cb_delete == null)
                cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
            return cb_delete;
        }

        /// <summary>
        /// Reverse path for delete: finds the managed peer and calls its override; nothing goes
        /// back to Java.
        /// </summary>
        static void n_Delete (IntPtr jnienv, IntPtr native__this)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Delete ();
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='encryptP7' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register ("encryptP7", "([B)[B", "GetEncryptP7_arrayBHandler")]
        public virtual unsafe byte[] EncryptP7 (byte[] p0)
        {
            // The Java array made here is released in the finally block only when p0 is not null,
            // matching the copy-back guard.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // The key "encryptP7.([B)[B" selects the one-argument Java overload. Changing it
                // to the two-argument key would call the other method with too few arguments.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encryptP7.([B)[B", this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
						// Writes the Java array's final contents back into p0 before deleting it,
						// so in-place changes by the Java method reach the caller.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

				// Holds the managed buffer alive across the native call, as in the other array
				// methods.
				GC.KeepAlive (p0);
			}
        }
        /// <summary>
        /// Delegate cache for the one-argument encryptP7 overload. It is separate from the
        /// two-argument overload's cache.
        /// </summary>
        private static Delegate cb_encryptP7_arrayB;

        private static Delegate GetEncryptP7_arrayBHandler ()
        {
            if (cb_encryptP7_arrayB == null)
                cb_encryptP7_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_EncryptP7_arrayB);
            return cb_encryptP7_arrayB;
        }

        /// <summary>
        /// Reverse path for the one-argument encryptP7. The input is copied managed-ward, passed to
        /// the override, and copied back Java-ward before the result array is built.
        /// </summary>
        static IntPtr n_EncryptP7_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] __ret = __this.EncryptP7 (p0);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return JNIEnv.NewArray (__ret);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='encryptP7' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
        [Register ("encryptP7", "([BLjava/lang/String;)[B", "GetEncryptP7_arrayBLjava_lang_String_Handler")]
        public virtual unsafe byte[] EncryptP7 (byte[] p0, string p1)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            // The string reference is released in the finally block without a null check, unlike
            // the array.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                // The argument slots follow the Java parameter order: array first, then string.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encryptP7.([BLjava/lang/String;)[B", this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
						// The array is copied back and deleted; the string needs no copy-back
						// because Java strings cannot be changed in place.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

				// Releases the Java string made for p1 after the array cleanup.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
        }
        /// <summary>
        /// Delegate cache for the two-argument encryptP7. The Func has an extra IntPtr for the
        /// string.
        /// </summary>
        private static Delegate cb_encryptP7_arrayBLjava_lang_String_;

        private static Delegate GetEncryptP7_arrayBLjava_lang_String_Handler ()
        {
            if (cb_encryptP7_arrayBLjava_lang_String_ == null)
                cb_encryptP7_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_EncryptP7_arrayBLjava_lang_String_);
            return cb_encryptP7_arrayBLjava_lang_String_;
        }

        /// <summary>
        /// Reverse path for the two-argument encryptP7. The array is copied back after the override
        /// runs; the string is only read.
        /// </summary>
        static IntPtr n_EncryptP7_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            byte[] __ret = __this.EncryptP7 (p0, p1);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return JNIEnv.NewArray (__ret);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='encryptRaw' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register ("encryptRaw", "([B)[B", "GetEncryptRaw_arrayBHandler")]
        public virtual unsafe byte[] EncryptRaw (byte[] p0)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // The returned Java array is separate from the input array; its contents are
                // copied out below, not merged into p0.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encryptRaw.([B)[B", this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
						// If the Java method changed the input buffer, p0 now holds those changes.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

				// Keeps p0 reachable until the finally block is done with it.
				GC.KeepAlive (p0);
			}
        }
        /// <summary>
        /// Delegate cache for encryptRaw.
        /// </summary>
        private static Delegate cb_encryptRaw_arrayB;

        private static Delegate GetEncryptRaw_arrayBHandler ()
        {
            if (cb_encryptRaw_arrayB == null)
                cb_encryptRaw_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_EncryptRaw_arrayB);
            return cb_encryptRaw_arrayB;
        }

        /// <summary>
        /// Reverse path for encryptRaw, with the same borrow, call, copy-back and new-array steps
        /// as the other array callbacks.
        /// </summary>
        static IntPtr n_EncryptRaw_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] __ret = __this.EncryptRaw (p0);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return JNIEnv.NewArray (__ret);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='extededKeyUsage' and count(parameter)=0]"
        [Register ("extededKeyUsage", "()[Ljava/lang/String;", "GetExtededKeyUsageHandler")]
        public virtual unsafe string[] ExtededKeyUsage ()
        {
            // GetArray with typeof(string) converts each Java element to a managed string. For
            // example, a two-element Java array gives a two-element string[]. TransferLocalRef
            // deletes the array reference afterwards.
            return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("extededKeyUsage.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
        }
        /// <summary>
        /// Delegate cache for extededKeyUsage.
        /// </summary>
        private static Delegate cb_extededKeyUsage;

        private static Delegate GetExtededKeyUsageHandler ()
        {
            if (cb_extededKeyUsage == null)
                cb_extededKeyUsage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ExtededKeyUsage);
            return cb_extededKeyUsage;
        }

        /// <summary>
        /// Reverse path for extededKeyUsage. NewArray turns the override's string[] into a new Java
        /// String[] for the caller.
        /// </summary>
        static IntPtr n_ExtededKeyUsage (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ExtededKeyUsage ());
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='issuer' and count(parameter)=0]"
        [Register ("issuer", "()Ljava/lang/String;", "GetIssuerHandler")]
        public virtual unsafe string Issuer ()
        {
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("issuer.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Delegate cache for issuer.
        /// </summary>
        private static Delegate cb_issuer;

        private static Delegate GetIssuerHandler ()
        {
            if (cb_issuer == null)
                cb_issuer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Issuer);
            return cb_issuer;
        }

        /// <summary>
        /// Reverse path for issuer: the override's string becomes a new Java string for the caller.
        /// </summary>
        static IntPtr n_Issuer (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Issuer ());
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='keyUsage' and count(parameter)=0]"
        [Register ("keyUsage", "()[Ljava/lang/String;", "GetKeyUsageHandler")]
        public virtual unsafe string[] KeyUsage ()
        {
            return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("keyUsage.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
        }
        /// <summary>
        /// Delegate cache for keyUsage.
        /// </summary>
        private static Delegate cb_keyUsage;

        private static Delegate GetKeyUsageHandler ()
        {
            if (cb_keyUsage == null)
                cb_keyUsage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_KeyUsage);
            return cb_keyUsage;
        }

        /// <summary>
        /// Reverse path for keyUsage, returning a new Java String[] built from the override's
        /// result.
        /// </summary>
        static IntPtr n_KeyUsage (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyUsage ());
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='notAfter' and count(parameter)=0]"
        [Register ("notAfter", "()Ljava/util/Date;", "GetNotAfterHandler")]
        public virtual unsafe Java.Util.Date NotAfter ()
        {
            // The local reference from the call is transferred to the Date wrapper, so this method
            // releases nothing itself.
            return Java.Lang.Object.GetObject<Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod ("notAfter.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Delegate cache for notAfter.
        /// </summary>
        private static Delegate cb_notAfter;

        private static Delegate GetNotAfterHandler ()
        {
            if (cb_notAfter == null)
                cb_notAfter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_NotAfter);
            return cb_notAfter;
        }

        /// <summary>
        /// Reverse path for notAfter. ToLocalJniHandle gives the Java caller a new local reference
        /// to the Date returned by the override.
        /// </summary>
        static IntPtr n_NotAfter (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NotAfter ());
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='notBefore' and count(parameter)=0]"
        [Register ("notBefore", "()Ljava/util/Date;", "GetNotBeforeHandler")]
        public virtual unsafe Java.Util.Date NotBefore ()
        {
            return Java.Lang.Object.GetObject<Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod ("notBefore.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Delegate cache for notBefore.
        /// </summary>
        private static Delegate cb_notBefore;

        private static Delegate GetNotBeforeHandler ()
        {
            if (cb_notBefore == null)
                cb_notBefore = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_NotBefore);
            return cb_notBefore;
        }

        /// <summary>
        /// Reverse path for notBefore, mirroring n_NotAfter.
        /// </summary>
        static IntPtr n_NotBefore (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NotBefore ());
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='publicKeyAlg' and count(parameter)=0]"
        [Register ("publicKeyAlg", "()Ljava/lang/String;", "GetPublicKeyAlgHandler")]
        public virtual unsafe string PublicKeyAlg ()
        {
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("publicKeyAlg.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Delegate cache for publicKeyAlg.
        /// </summary>
        private static Delegate cb_publicKeyAlg;

        private static Delegate GetPublicKeyAlgHandler ()
        {
            if (cb_publicKeyAlg == null)
                cb_publicKeyAlg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PublicKeyAlg);
            return cb_publicKeyAlg;
        }

        /// <summary>
        /// Reverse path for publicKeyAlg: the override's string is wrapped as a new Java string.
        /// </summary>
        static IntPtr n_PublicKeyAlg (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublicKeyAlg ());
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='publicKeySize' and count(parameter)=0]"
        [Register ("publicKeySize", "()I", "GetPublicKeySizeHandler")]
        public virtual unsafe int PublicKeySize ()
        {
            return _members.InstanceMethods.InvokeVirtualInt32Method ("publicKeySize.()I", this, null);
        }
        private static Delegate cb_publicKeySize;

        private static Delegate GetPublicKeySizeHandler ()
        {
            if (cb_publicKeySize == null)
                cb_publicKeySize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_PublicKeySize);
            return cb_publicKeySize;
        }

        /// <summary>
        /// Reverse path for publicKeySize: the override's int goes back to Java unchanged.
        /// </summary>
        static int n_PublicKeySize (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PublicKeySize ();
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='serialNumber' and count(parameter)=0]"
        [Register ("serialNumber", "()Ljava/lang/String;", "GetSerialNumberHandler")]
        public virtual unsafe string SerialNumber ()
        {
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("serialNumber.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Delegate cache for serialNumber.
        /// </summary>
        private static Delegate cb_serialNumber;

        private static Delegate GetSerialNumberHandler ()
        {
            if (cb_serialNumber == null)
                cb_serialNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SerialNumber);
            return cb_serialNumber;
        }

        /// <summary>
        /// Reverse path for serialNumber.
        /// </summary>
        static IntPtr n_SerialNumber (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SerialNumber ());
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='signAlg' and count(parameter)=0]"
        [Register ("signAlg", "()Ljava/lang/String;", "GetSignAlgHandler")]
        public virtual unsafe string SignAlg ()
        {
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("signAlg.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Delegate cache for signAlg.
        /// </summary>
        private static Delegate cb_signAlg;

        private static Delegate GetSignAlgHandler ()
        {
            if (cb_signAlg == null)
                cb_signAlg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SignAlg);
            return cb_signAlg;
        }

        /// <summary>
        /// Reverse path for signAlg.
        /// </summary>
        static IntPtr n_SignAlg (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SignAlg ());
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='signLogondata' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("signLogondata", "(Ljava/lang/String;)Ljava/lang/String;", "GetSignLogondata_Ljava_lang_String_Handler")]
        public virtual unsafe string SignLogondata (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Both the argument and the result are Java strings. The argument is deleted in
                // the finally block; the result is deleted by GetString below.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("signLogondata.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs after the return value has been read, so the argument reference outlives
                // the call that uses it.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        /// <summary>
        /// Delegate cache for signLogondata.
        /// </summary>
        private static Delegate cb_signLogondata_Ljava_lang_String_;

        private static Delegate GetSignLogondata_Ljava_lang_String_Handler ()
        {
            if (cb_signLogondata_Ljava_lang_String_ == null)
                cb_signLogondata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SignLogondata_Ljava_lang_String_);
            return cb_signLogondata_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for signLogondata: reads the borrowed string, calls the override, and
        /// returns a new Java string.
        /// </summary>
        static IntPtr n_SignLogondata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            string __ret = __this.SignLogondata (p0);
            return JNIEnv.NewString (__ret);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='signP7' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register ("signP7", "([B)[B", "GetSignP7_arrayBHandler")]
        public virtual unsafe byte[] SignP7 (byte[] p0)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // The signature key picks this overload among the three registered under the name
                // signP7.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("signP7.([B)[B", this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
						// Writes Java's view of the buffer back into p0, then frees the Java
						// array.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

				// Keeps p0 alive until the call and the copy-back are both complete.
				GC.KeepAlive (p0);
			}
        }
        /// <summary>
        /// Delegate cache for the one-argument signP7.
        /// </summary>
        private static Delegate cb_signP7_arrayB;

        private static Delegate GetSignP7_arrayBHandler ()
        {
            if (cb_signP7_arrayB == null)
                cb_signP7_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SignP7_arrayB);
            return cb_signP7_arrayB;
        }

        /// <summary>
        /// Reverse path for the one-argument signP7, with the same copy-back step as the other
        /// array callbacks.
        /// </summary>
        static IntPtr n_SignP7_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] __ret = __this.SignP7 (p0);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return JNIEnv.NewArray (__ret);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='signP7' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='boolean']]"
        [Register ("signP7", "([BZ)[B", "GetSignP7_arrayBZHandler")]
        public virtual unsafe byte[] SignP7 (byte[] p0, bool p1)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                // The bool is passed by value in its slot, so no reference is made for it and the
                // finally block handles only the array.
                __args [1] = new JniArgumentValue (p1);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("signP7.([BZ)[B", this, __args);
                // As in the other overloads, the result array is copied into a new managed byte[]
                // and its reference released.
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
						// Only the array needs copy-back and deletion; the bool has no Java-side
						// storage.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

				// Keeps p0 reachable through the cleanup above.
				GC.KeepAlive (p0);
			}
        }
        /// <summary>
        /// Delegate cache for the two-argument signP7. Its Func carries a bool parameter in the JNI
        /// argument position.
        /// </summary>
        private static Delegate cb_signP7_arrayBZ;

        private static Delegate GetSignP7_arrayBZHandler ()
        {
            if (cb_signP7_arrayBZ == null)
                cb_signP7_arrayBZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_SignP7_arrayBZ);
            return cb_signP7_arrayBZ;
        }

        /// <summary>
        /// Reverse path for the two-argument signP7. The bool arrives already as a managed value,
        /// so only the array is converted and copied back.
        /// </summary>
        static IntPtr n_SignP7_arrayBZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] __ret = __this.SignP7 (p0, p1);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return JNIEnv.NewArray (__ret);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='signP7' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String']]"
        [Register ("signP7", "([BZLjava/lang/String;)[B", "GetSignP7_arrayBZLjava_lang_String_Handler")]
        public virtual unsafe byte[] SignP7 (byte[] p0, bool p1, string p2)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            // Only the array and the string need Java references. The bool goes directly into the
            // second slot below.
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (native_p2);
                // The three slots must stay in the Java parameter order; swapping them would pass
                // values of the wrong JNI type.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("signP7.([BZLjava/lang/String;)[B", this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
						// Array copy-back and release come first, then the string release.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

				// Releases the Java string made for p2.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
        }
        /// <summary>
        /// Delegate cache for the three-argument signP7.
        /// </summary>
        private static Delegate cb_signP7_arrayBZLjava_lang_String_;

        private static Delegate GetSignP7_arrayBZLjava_lang_String_Handler ()
        {
            if (cb_signP7_arrayBZLjava_lang_String_ == null)
                cb_signP7_arrayBZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr, IntPtr>) n_SignP7_arrayBZLjava_lang_String_);
            return cb_signP7_arrayBZLjava_lang_String_;
        }

        /// <summary>
        /// Reverse path for the three-argument signP7. The array is converted and copied back, the
        /// bool passes through, and the string is read without taking ownership.
        /// </summary>
        static IntPtr n_SignP7_arrayBZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            byte[] __ret = __this.SignP7 (p0, p1, p2);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return JNIEnv.NewArray (__ret);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='signRaw' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register ("signRaw", "([B)[B", "GetSignRaw_arrayBHandler")]
        public virtual unsafe byte[] SignRaw (byte[] p0)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Selects the one-argument overload by its full signature key.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("signRaw.([B)[B", this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
						// Reflects any in-place change to the Java input array back into p0.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

				// Keeps p0 reachable until the cleanup is done.
				GC.KeepAlive (p0);
			}
        }
        /// <summary>
        /// Delegate cache for the one-argument signRaw.
        /// </summary>
        private static Delegate cb_signRaw_arrayB;

        private static Delegate GetSignRaw_arrayBHandler ()
        {
            if (cb_signRaw_arrayB == null)
                cb_signRaw_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SignRaw_arrayB);
            return cb_signRaw_arrayB;
        }

        /// <summary>
        /// Reverse path for the one-argument signRaw.
        /// </summary>
        static IntPtr n_SignRaw_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            byte[] __ret = __this.SignRaw (p0);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return JNIEnv.NewArray (__ret);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='signRaw' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
        [Register ("signRaw", "([BLjava/lang/String;)[B", "GetSignRaw_arrayBLjava_lang_String_Handler")]
        public virtual unsafe byte[] SignRaw (byte[] p0, string p1)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            // The string reference made here is deleted in the finally block after the array is
            // handled.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                // Uses the two-argument key, so the string reaches the overload that expects it.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("signRaw.([BLjava/lang/String;)[B", this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
						// The array is copied back and released only when p0 was given.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

				// Releases the string argument's reference.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
        }
        /// <summary>
        /// Delegate cache for the two-argument signRaw.
        /// </summary>
        private static Delegate cb_signRaw_arrayBLjava_lang_String_;

        private static Delegate GetSignRaw_arrayBLjava_lang_String_Handler ()
        {
            if (cb_signRaw_arrayBLjava_lang_String_ == null)
                cb_signRaw_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SignRaw_arrayBLjava_lang_String_);
            return cb_signRaw_arrayBLjava_lang_String_;
        }

        /// <summary>
        /// Reverse path for the two-argument signRaw: the array is copied back after the override
        /// runs, and the string is only read.
        /// </summary>
        static IntPtr n_SignRaw_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            byte[] __ret = __this.SignRaw (p0, p1);
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return JNIEnv.NewArray (__ret);
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='subject' and count(parameter)=0]"
        [Register ("subject", "()Ljava/lang/String;", "GetSubjectHandler")]
        public virtual unsafe string Subject ()
        {
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("subject.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Delegate cache for subject.
        /// </summary>
        private static Delegate cb_subject;

        private static Delegate GetSubjectHandler ()
        {
            if (cb_subject == null)
                cb_subject = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Subject);
            return cb_subject;
        }

        /// <summary>
        /// Reverse path for subject.
        /// </summary>
        static IntPtr n_Subject (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Subject ());
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='toBase64' and count(parameter)=0]"
        [Register ("toBase64", "()Ljava/lang/String;", "GetToBase64Handler")]
        public virtual unsafe string ToBase64 ()
        {
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toBase64.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Delegate cache for toBase64.
        /// </summary>
        private static Delegate cb_toBase64;

        private static Delegate GetToBase64Handler ()
        {
            if (cb_toBase64 == null)
                cb_toBase64 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToBase64);
            return cb_toBase64;
        }

        /// <summary>
        /// Reverse path for toBase64: the override's string is returned as a new Java string.
        /// </summary>
        static IntPtr n_ToBase64 (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToBase64 ());
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='verify' and count(parameter)=0]"
        [Register ("verify", "()Z", "GetVerifyHandler")]
        public virtual unsafe bool Verify ()
        {
            // Null arguments and a Z result: nothing is allocated, so no finally block is needed.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("verify.()Z", this, null);
        }
        /// <summary>
        /// Delegate cache for the no-argument verify.
        /// </summary>
        private static Delegate cb_verify;

        private static Delegate GetVerifyHandler ()
        {
            if (cb_verify == null)
                cb_verify = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Verify);
            return cb_verify;
        }

        /// <summary>
        /// Reverse path for the no-argument verify: the override's bool goes straight back to Java.
        /// </summary>
        static bool n_Verify (IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Verify ();
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='verify' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
        [Register ("verify", "(Ljava/util/Date;)Z", "GetVerify_Ljava_util_Date_Handler")]
        public virtual unsafe bool Verify (Java.Util.Date p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The wrapper's existing handle is passed as is, so no new reference is made and
                // none is deleted. A null Date becomes a zero handle, which Java receives as null.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("verify.(Ljava/util/Date;)Z", this, __args);
            } finally {
						// Keeps the Date wrapper, and with it the handle passed above, alive until
						// the Java call returns.
						GC.KeepAlive (p0);
					}
        }
        /// <summary>
        /// Delegate cache for verify(Date).
        /// </summary>
        private static Delegate cb_verify_Ljava_util_Date_;

        private static Delegate GetVerify_Ljava_util_Date_Handler ()
        {
            if (cb_verify_Ljava_util_Date_ == null)
                cb_verify_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Verify_Ljava_util_Date_);
            return cb_verify_Ljava_util_Date_;
        }

        /// <summary>
        /// Reverse path for verify(Date). It wraps the borrowed Date handle without owning it and
        /// passes the wrapper to the managed override.
        /// </summary>
        static bool n_Verify_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.Verify (p0);
            return __ret;
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='verifyPin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("verifyPin", "(Ljava/lang/String;)Z", "GetVerifyPin_Ljava_lang_String_Handler")]
        public virtual unsafe bool VerifyPin (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // The bool result needs no release; only the string argument does, in the finally
                // block.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("verifyPin.(Ljava/lang/String;)Z", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        /// <summary>
        /// Delegate cache for verifyPin.
        /// </summary>
        private static Delegate cb_verifyPin_Ljava_lang_String_;

        private static Delegate GetVerifyPin_Ljava_lang_String_Handler ()
        {
            if (cb_verifyPin_Ljava_lang_String_ == null)
                cb_verifyPin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_VerifyPin_Ljava_lang_String_);
            return cb_verifyPin_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for verifyPin: reads the borrowed string and returns the override's bool.
        /// </summary>
        static bool n_VerifyPin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.VerifyPin (p0);
            return __ret;
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='verifyRaw' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
        [Register ("verifyRaw", "([B[B)Z", "GetVerifyRaw_arrayBarrayBHandler")]
        public virtual unsafe bool VerifyRaw (byte[] p0, byte[] p1)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            // Each array gets its own Java copy, and each is copied back and freed separately in
            // the finally block.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                // The arrays go in Java parameter order; exchanging them would pass each buffer in
                // the other's position.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("verifyRaw.([B[B)Z", this, __args);
            } finally {
						// Handled on its own, so a null p0 does not stop p1 from being copied back
						// and released below.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

						// Same copy-back and release for the second buffer, guarded by its own
						// null check.
						if (p1 != null) {
							JNIEnv.CopyArray (native_p1, p1);
							JNIEnv.DeleteLocalRef (native_p1);
						}

				// Both arrays are kept alive until the copy-back above has finished with them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
        }
        /// <summary>
        /// Delegate cache for the two-array verifyRaw.
        /// </summary>
        private static Delegate cb_verifyRaw_arrayBarrayB;

        private static Delegate GetVerifyRaw_arrayBarrayBHandler ()
        {
            if (cb_verifyRaw_arrayBarrayB == null)
                cb_verifyRaw_arrayBarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_VerifyRaw_arrayBarrayB);
            return cb_verifyRaw_arrayBarrayB;
        }

        /// <summary>
        /// Reverse path for the two-array verifyRaw. Both arrays are converted, passed to the
        /// override, and copied back separately before the bool is returned.
        /// </summary>
        static bool n_VerifyRaw_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            bool __ret = __this.VerifyRaw (p0, p1);
            // Copies the first array back only if the Java caller passed one.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            // Copies the second array back under its own null check.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            return __ret;
        }

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Certificate']/method[@name='verifyRaw' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.lang.String']]"
        [Register ("verifyRaw", "([B[BLjava/lang/String;)Z", "GetVerifyRaw_arrayBarrayBLjava_lang_String_Handler")]
        public virtual unsafe bool VerifyRaw (byte[] p0, byte[] p1, string p2)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            // Three references are made here. Only the two arrays are copied back; the string is
            // just deleted.
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (native_p2);
                // Uses the key with the String parameter, so it reaches the three-argument Java
                // overload.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("verifyRaw.([B[BLjava/lang/String;)Z", this, __args);
            } finally {
						// Copies back and frees the first array if one was given.
						if (p0 != null) {
							JNIEnv.CopyArray (native_p0, p0);
							JNIEnv.DeleteLocalRef (native_p0);
						}

						// Copies back and frees the second array under its own guard.
						if (p1 != null) {
							JNIEnv.CopyArray (native_p1, p1);
							JNIEnv.DeleteLocalRef (native_p1);
						}

				// Releases the string reference, then keeps both managed arrays alive until here.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
        }
        /// <summary>
        /// Delegate cache for the three-argument verifyRaw.
        /// </summary>
        private static Delegate cb_verifyRaw_arrayBarrayBLjava_lang_String_;

        private static Delegate GetVerifyRaw_arrayBarrayBLjava_lang_String_Handler ()
        {
            if (cb_verifyRaw_arrayBarrayBLjava_lang_String_ == null)
                cb_verifyRaw_arrayBarrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_VerifyRaw_arrayBarrayBLjava_lang_String_);
            return cb_verifyRaw_arrayBarrayBLjava_lang_String_;
        }

        /// <summary>
        /// Reverse path for the three-argument verifyRaw. The two arrays are copied into managed
        /// memory and back again around the override call, and the string is only read.
        /// </summary>
        static bool n_VerifyRaw_arrayBarrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            CN.Alrilix.Selrolio.Certificate __this = Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.VerifyRaw (p0, p1, p2);
            // Writes the override's changes to the first buffer into the Java caller's array.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            // Writes the override's changes to the second buffer, then returns the override's bool
            // to Java.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
            return __ret;
        }
    }
}
