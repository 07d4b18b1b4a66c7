/*
 * Wraps a Java certificate object so that managed code can read its fields and call its encrypt,
 * decrypt, sign and verify methods, and so that a managed subclass can override those methods for
 * Java callers. Managed-to-Java calls go through the shared _members table, which finds each Java
 * method by a "name.signature" key and invokes it with arguments packed into a stack-allocated
 * JniArgumentValue block. Java-to-managed calls enter through the static n_ methods. Each
 * Get...Handler wraps its n_ method once and caches it in a cb_ field. Byte arrays cross the
 * boundary as copies, and both directions copy them back after the call so that in-place changes
 * made by the other side are kept.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Aldefen.Client {
	/// <summary>
	/// Binds the existing Java class com/aldefen/client/SFCertificate. DoNotGenerateAcw means no
	/// Java wrapper class is produced for this type, so Java sees only the toolkit's own class. A
	/// managed subclass that overrides a member still gets a wrapper, and the n_ handlers below
	/// serve it.
	/// </summary>
	[global::Android.Runtime.Register ("com/aldefen/client/SFCertificate", DoNotGenerateAcw=true)]
	public class SFCertificate : global::Java.Lang.Object {

		/// <summary>
		/// These are cached JNI entry delegates, one per overridable Java method. Each is filled on
		/// first use by the Get...Handler method that the matching Register attribute names. They
		/// are static because native registration happens per class, not per instance. Each stays
		/// null until its getter runs.
		/// </summary>
		static Delegate? cb_getBase64;
static Delegate? cb_getCrlUrl;
static Delegate? cb_getIssuer;
static Delegate? cb_getNotAfter;
static Delegate? cb_getNotBefore;
static Delegate? cb_getPublicKeyAlg;
static Delegate? cb_getPublicKeySize;
static Delegate? cb_getSerialNumber;
static Delegate? cb_getSignAlg;
static Delegate? cb_getSubject;
/// <summary>
/// Each overload of the same Java method has its own field, and the suffix follows the JNI
/// signature. This keeps the handlers for the several decryptRaw, signP7, signRaw, encryptP7,
/// verify and verifyRaw shapes apart.
/// </summary>
static Delegate? cb_decryptRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_DecryptCallBack_;
static Delegate? cb_encryptP7_arrayB;
static Delegate? cb_encryptP7_arrayBLjava_lang_String_;
static Delegate? cb_encryptRaw_arrayB;
static Delegate? cb_getBin;
static Delegate? cb_getExtededKeyUsage;
static Delegate? cb_getKeyUsage;
static Delegate? cb_signP7_arrayBLjava_lang_String_ZLcom_aldefen_callback_SignCallBack_;
static Delegate? cb_signP7_arrayBLjava_lang_String_ZLjava_lang_String_Lcom_aldefen_callback_SignCallBack_;
static Delegate? cb_signP7_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_;
static Delegate? cb_signRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_;
static Delegate? cb_signRaw_arrayBLjava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_SignCallBack_;
static Delegate? cb_verify;
static Delegate? cb_verify_Ljava_util_Date_;
static Delegate? cb_verifyRaw_arrayBarrayB;
static Delegate? cb_verifyRaw_arrayBarrayBLjava_lang_String_;
		/// <summary>
		/// JNI class handle for com/aldefen/client/SFCertificate. It comes from the shared
		/// _members table, so it is resolved once per process and not per instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// This reads the same class handle as ThresholdClass, taken from the process-wide
				// member table rather than from this instance.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The base class and the invocation helpers below reach the Java class and its cached
			// method IDs through this table. Every instance returns the same static object.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType mark the Java class and the managed type at which
			// this binding sits. A managed subclass inherits these values unchanged.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This constructor wraps an existing Java object handle instead of creating one, as
		/// happens when Java hands over an instance that has no managed peer yet. The transfer
		/// argument says whether this object takes over the passed reference.
		/// </summary>
		protected SFCertificate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This table is created once, when the type is first initialised. It resolves the Java
		/// class by name and caches method IDs under the exact "name.signature" strings used below.
		/// A key that does not match a method on the Java class fails only when that call is made.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/aldefen/client/SFCertificate", typeof (SFCertificate));

		/// <summary>
		/// This constructor creates a new Java object by running the Java constructor that takes a
		/// byte array. The base call leaves the handle empty, and the real handle is set further
		/// down.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe SFCertificate (byte[]? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when this managed object is being built for a Java
			// object that already exists. Returning early keeps the managed object bound to that
			// instance rather than creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// p0 is copied into a new Java byte[] local reference. The Java constructor sees only
			// this copy, not the managed array itself.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Passing GetType() lets StartCreateInstance build the Java side for a managed
				// subclass when this is one, and the plain Java class otherwise.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				// TransferLocalRef makes this object own the new reference and releases the local
				// one, so the handle outlives the current JNI frame. SetHandle must run before
				// FinishCreateInstance, which works on this instance's handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// This is the copy-back step. Any bytes the Java constructor wrote into its copy
				// go back into p0, so the caller sees them even if construction threw. The local
				// reference is deleted only after the copy because the copy reads from it. When p0
				// is null, both steps are skipped.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			// This keeps p0 reachable until the copy-back above has finished.
			GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe SFCertificate (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// This creates a java.lang.String local reference holding p0. The finally block
			// releases it whether or not construction throws.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// This follows the same two-step creation as the byte-array constructor, with the
				// string signature as the key.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetGetBase64Handler ()
		{
			// The first call wraps n_GetBase64 with JNINativeWrapper.CreateDelegate, which catches
			// managed exceptions and raises them on the Java side instead of letting them cross
			// JNI. Later calls reuse the cached delegate.
			if (cb_getBase64 == null)
				cb_getBase64 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBase64);
			return cb_getBase64;
		}

		static IntPtr n_GetBase64 (IntPtr jnienv, IntPtr native__this)
		{
			// This is the entry Java calls for getBase64 on an instance whose class a managed
			// subclass overrides. DoNotTransfer finds the managed peer for native__this without
			// taking over Java's reference to it.
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading Base64 runs the subclass override. Its string becomes a new local reference,
			// which JNI releases once this native method returns to Java.
			return JNIEnv.NewString (__this.Base64);
		}

		public virtual unsafe string Base64 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertificate']/method[@name='getBase64' and count(parameter)=0]"
			[Register ("getBase64", "()Ljava/lang/String;", "GetGetBase64Handler")]
			get {
				// The key pairs the Java method name with its JNI signature. The member table
				// looks up the method ID under it on first use and reuses it afterwards.
				const string __id = "getBase64.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString reads the Java string into a managed one and releases the local
				// reference through TransferLocalRef. The ! only silences the nullable warning; a
				// null Java result still arrives as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetGetCrlUrlHandler ()
		{
			// This follows the same lazy cache as GetGetBase64Handler, here for getCrlUrl.
			if (cb_getCrlUrl == null)
				cb_getCrlUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCrlUrl);
			return cb_getCrlUrl;
		}

		static IntPtr n_GetCrlUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's CrlUrl string is returned to Java as a fresh local reference, as in
			// n_GetBase64.
			return JNIEnv.NewString (__this.CrlUrl);
		}

		public virtual unsafe string CrlUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertificate']/method[@name='getCrlUrl' and count(parameter)=0]"
			[Register ("getCrlUrl", "()Ljava/lang/String;", "GetGetCrlUrlHandler")]
			get {
				// A wrong signature in this key would resolve no method, so the key must stay in
				// step with the Register attribute above it.
				const string __id = "getCrlUrl.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference to the Java string is released here, and only the managed
				// copy is kept.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetGetIssuerHandler ()
		{
			// This delegate is built once and then shared by every subclass instance, because the
			// field is static.
			if (cb_getIssuer == null)
				cb_getIssuer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIssuer);
			return cb_getIssuer;
		}

		static IntPtr n_GetIssuer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This reads the override's Issuer and hands it to Java as a new local reference.
			return JNIEnv.NewString (__this.Issuer);
		}

		public virtual unsafe string Issuer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertificate']/method[@name='getIssuer' and count(parameter)=0]"
			[Register ("getIssuer", "()Ljava/lang/String;", "GetGetIssuerHandler")]
			get {
				const string __id = "getIssuer.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// This follows the same string marshaling as Base64: the value is converted, then
				// its local reference is released.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetGetNotAfterHandler ()
		{
			if (cb_getNotAfter == null)
				cb_getNotAfter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotAfter);
			// The handler is created only when Java registers natives for a subclass that
			// overrides NotAfter.
			return cb_getNotAfter;
		}

		static IntPtr n_GetNotAfter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the string getters, the override here returns a managed Date wrapper.
			// ToLocalJniHandle gives Java a new local reference to that wrapper's underlying Java
			// object instead of building a new object.
			return JNIEnv.ToLocalJniHandle (__this.NotAfter);
		}

		public virtual unsafe global::Java.Util.Date NotAfter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertificate']/method[@name='getNotAfter' and count(parameter)=0]"
			[Register ("getNotAfter", "()Ljava/util/Date;", "GetGetNotAfterHandler")]
			get {
				const string __id = "getNotAfter.()Ljava/util/Date;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject returns a managed Date wrapper for the Java result and, with
				// TransferLocalRef, takes over and releases the local reference Java returned.
				return global::Java.Lang.Object.GetObject<Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetGetNotBeforeHandler ()
		{
			if (cb_getNotBefore == null)
				cb_getNotBefore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotBefore);
			return cb_getNotBefore;
		}

		static IntPtr n_GetNotBefore (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NotBefore uses the same reference handling as n_GetNotAfter: a new local reference
			// to the override's Date peer.
			return JNIEnv.ToLocalJniHandle (__this.NotBefore);
		}

		public virtual unsafe global::Java.Util.Date NotBefore {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertificate']/method[@name='getNotBefore' and count(parameter)=0]"
			[Register ("getNotBefore", "()Ljava/util/Date;", "GetGetNotBeforeHandler")]
			get {
				const string __id = "getNotBefore.()Ljava/util/Date;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java Date comes back wrapped, and the wrapper now holds the reference the
				// call returned.
				return global::Java.Lang.Object.GetObject<Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetGetPublicKeyAlgHandler ()
		{
			if (cb_getPublicKeyAlg == null)
				cb_getPublicKeyAlg = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicKeyAlg);
			// This is the cached entry for getPublicKeyAlg, created on first request.
			return cb_getPublicKeyAlg;
		}

		static IntPtr n_GetPublicKeyAlg (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's algorithm string is returned to Java as a new local reference.
			return JNIEnv.NewString (__this.PublicKeyAlg);
		}

		public virtual unsafe string PublicKeyAlg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertificate']/method[@name='getPublicKeyAlg' and count(parameter)=0]"
			[Register ("getPublicKeyAlg", "()Ljava/lang/String;", "GetGetPublicKeyAlgHandler")]
			get {
				const string __id = "getPublicKeyAlg.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java string is converted and its local reference released.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetGetPublicKeySizeHandler ()
		{
			if (cb_getPublicKeySize == null)
				cb_getPublicKeySize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPublicKeySize);
			// The int-returning overload needs a delegate shape with an int result, unlike the
			// string and object getters above.
			return cb_getPublicKeySize;
		}

		static int n_GetPublicKeySize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A primitive result needs no marshaling: the override's int goes straight back to
			// Java, and no reference has to be created or released.
			return __this.PublicKeySize;
		}

		public virtual unsafe int PublicKeySize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertificate']/method[@name='getPublicKeySize' and count(parameter)=0]"
			[Register ("getPublicKeySize", "()I", "GetGetPublicKeySizeHandler")]
			get {
				const string __id = "getPublicKeySize.()I";
			// InvokeVirtualInt32Method returns the Java int directly, so there is no handle to
			// convert or free.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetGetSerialNumberHandler ()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialNumber);
			// This is the cached entry for getSerialNumber.
			return cb_getSerialNumber;
		}

		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The serial number is passed to Java as a string, so Java gets a new local reference,
			// as with the other string getters.
			return JNIEnv.NewString (__this.SerialNumber);
		}

		public virtual unsafe string SerialNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertificate']/method[@name='getSerialNumber' and count(parameter)=0]"
			[Register ("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler")]
			get {
				const string __id = "getSerialNumber.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The serial number arrives from Java as a string, not as a number, and is
				// converted as such.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetGetSignAlgHandler ()
		{
			if (cb_getSignAlg == null)
				cb_getSignAlg = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignAlg);
			// This is the cached entry for getSignAlg, built on first request.
			return cb_getSignAlg;
		}

		static IntPtr n_GetSignAlg (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's signature-algorithm string is returned as a new local reference.
			return JNIEnv.NewString (__this.SignAlg);
		}

		public virtual unsafe string SignAlg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertificate']/method[@name='getSignAlg' and count(parameter)=0]"
			[Register ("getSignAlg", "()Ljava/lang/String;", "GetGetSignAlgHandler")]
			get {
				const string __id = "getSignAlg.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference is released after the conversion to a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetGetSubjectHandler ()
		{
			if (cb_getSubject == null)
				cb_getSubject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubject);
			// This is the cached entry for getSubject.
			return cb_getSubject;
		}

		static IntPtr n_GetSubject (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's Subject is handed to Java as a new local reference.
			return JNIEnv.NewString (__this.Subject);
		}

		public virtual unsafe string Subject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertificate']/method[@name='getSubject' and count(parameter)=0]"
			[Register ("getSubject", "()Ljava/lang/String;", "GetGetSubjectHandler")]
			get {
				const string __id = "getSubject.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// This returns the managed copy of the Java subject string; its local reference is
				// freed by TransferLocalRef.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetDecryptRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_DecryptCallBack_Handler ()
		{
			if (cb_decryptRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_DecryptCallBack_ == null)
				cb_decryptRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_DecryptCallBack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DecryptRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_DecryptCallBack_);
			// This is a separate cache slot for the one decryptRaw overload, keyed by its full
			// parameter list.
			return cb_decryptRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_DecryptCallBack_;
		}

		static void n_DecryptRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_DecryptCallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java byte[] into a fresh managed array, so the override works on
			// a copy. When that array is null, the copy-back below is skipped.
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The callback is looked up as its managed wrapper without taking over Java's
			// reference, and the override receives it unchanged.
			global::Com.Aldefen.Callback.IDecryptCallBack? p2 = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Callback.IDecryptCallBack> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// The ! only silences the nullable warning, so a null Java string reaches the override
			// as null.
			__this.DecryptRaw (p0, p1!, p2);
			// After the override returns, its in-place edits to p0 are copied into the Java array
			// so the Java caller sees them.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		/// <summary>
		/// The Register attribute ties DecryptRaw to Java decryptRaw and names the handler getter
		/// above. That link is how a subclass override becomes reachable from Java.
		/// </summary>
		[global::Android.Runtime.Register ("decryptRaw", "([BLjava/lang/String;Lcom/aldefen/callback/DecryptCallBack;)V", "GetDecryptRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_DecryptCallBack_Handler")]
		public virtual unsafe void DecryptRaw (byte[]? p0, string p1, global::Com.Aldefen.Callback.IDecryptCallBack? p2)
		{
			var native_p0 = JNIEnv.NewArray (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A null callback is passed as a null Java reference. A non-null one is cast to
				// Java.Lang.Object to reach its handle, so an implementation that does not derive
				// from Java.Lang.Object throws InvalidCastException here.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("decryptRaw.([BLjava/lang/String;Lcom/aldefen/callback/DecryptCallBack;)V", this, __args);
			} finally {
				// The finally block copies Java's edits back into p0 even when the Java call
				// throws, and only then deletes the array's local reference.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// The string's local reference is released on every path.
				JNIEnv.DeleteLocalRef (native_p1);
			// GC.KeepAlive keeps p0 and the callback wrapper reachable until after the Java call.
			// Without it, the callback's handle could be released while Java is still using it.
			GC.KeepAlive (p0);
			GC.KeepAlive (p2);
			}
		}

		static Delegate GetEncryptP7_arrayBHandler ()
		{
			if (cb_encryptP7_arrayB == null)
				cb_encryptP7_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EncryptP7_arrayB);
			// This is the cache for the one-argument encryptP7. The two-argument overload has its
			// own slot.
			return cb_encryptP7_arrayB;
		}

		static IntPtr n_EncryptP7_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's result becomes a new Java byte[] returned to Java. p0 is copied back
			// after that, so edits the override made to its input still reach Java.
			var __ret = JNIEnv.NewArray (__this.EncryptP7 (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		[global::Android.Runtime.Register ("encryptP7", "([B)[B", "GetEncryptP7_arrayBHandler")]
		public virtual unsafe byte[] EncryptP7 (byte[]? p0)
		{
			// The managed input is copied into a Java byte[] before the call, and the Java method
			// works on that copy.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encryptP7.([B)[B", this, __args);
				// The returned Java byte[] is copied into a new managed array, and its local
				// reference is released.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// p0 is copied back even when the call throws, then its local reference is
				// deleted. Both steps are skipped for a null p0.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			GC.KeepAlive (p0);
			}
		}

		static Delegate GetEncryptP7_arrayBLjava_lang_String_Handler ()
		{
			if (cb_encryptP7_arrayBLjava_lang_String_ == null)
				cb_encryptP7_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_EncryptP7_arrayBLjava_lang_String_);
			// This is the cache for the encryptP7 overload that also takes a string.
			return cb_encryptP7_arrayBLjava_lang_String_;
		}

		static IntPtr n_EncryptP7_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// This is the same flow as the one-argument handler, with the string passed through to
			// the override.
			var __ret = JNIEnv.NewArray (__this.EncryptP7 (p0, p1!));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		[global::Android.Runtime.Register ("encryptP7", "([BLjava/lang/String;)[B", "GetEncryptP7_arrayBLjava_lang_String_Handler")]
		public virtual unsafe byte[] EncryptP7 (byte[]? p0, string p1)
		{
			// Both arguments get their own local references, and the finally block releases each
			// of them.
			var native_p0 = JNIEnv.NewArray (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encryptP7.([BLjava/lang/String;)[B", this, __args);
				// The result is copied into a managed array, and the Java reference is dropped.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// The string reference is deleted regardless of the outcome. The array reference
				// is deleted only when p0 was non-null.
				JNIEnv.DeleteLocalRef (native_p1);
			GC.KeepAlive (p0);
			}
		}

		static Delegate GetEncryptRaw_arrayBHandler ()
		{
			if (cb_encryptRaw_arrayB == null)
				cb_encryptRaw_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EncryptRaw_arrayB);
			// This is the cache for encryptRaw.
			return cb_encryptRaw_arrayB;
		}

		static IntPtr n_EncryptRaw_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's returned bytes are copied into a new Java array for the caller. The
			// input array is copied back afterwards.
			var __ret = JNIEnv.NewArray (__this.EncryptRaw (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		[global::Android.Runtime.Register ("encryptRaw", "([B)[B", "GetEncryptRaw_arrayBHandler")]
		public virtual unsafe byte[] EncryptRaw (byte[]? p0)
		{
			// encryptRaw has the same input marshaling as encryptP7: a Java copy of p0 that is
			// copied back in the finally block.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encryptRaw.([B)[B", this, __args);
				// The Java result is copied into a managed array, and its local reference is
				// released.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			GC.KeepAlive (p0);
			}
		}

		static Delegate GetGetBinHandler ()
		{
			if (cb_getBin == null)
				cb_getBin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBin);
			// This is the cache for getBin, created on first request.
			return cb_getBin;
		}

		static IntPtr n_GetBin (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray builds a new Java byte[] from the override's bytes, and Java receives it as
			// a local reference.
			return JNIEnv.NewArray (__this.GetBin ());
		}

		[global::Android.Runtime.Register ("getBin", "()[B", "GetGetBinHandler")]
		public virtual unsafe byte[] GetBin ()
		{
			const string __id = "getBin.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetBin has no arguments, so the call passes a null argument block, and only the
			// returned array needs conversion.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetGetExtededKeyUsageHandler ()
		{
			if (cb_getExtededKeyUsage == null)
				cb_getExtededKeyUsage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExtededKeyUsage);
			// This is the cache for getExtededKeyUsage, which keeps the Java spelling of the name.
			return cb_getExtededKeyUsage;
		}

		static IntPtr n_GetExtededKeyUsage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray turns the managed string array into a Java String[], converting each
			// element.
			return JNIEnv.NewArray (__this.GetExtededKeyUsage ());
		}

		[global::Android.Runtime.Register ("getExtededKeyUsage", "()[Ljava/lang/String;", "GetGetExtededKeyUsageHandler")]
		public virtual unsafe string?[]? GetExtededKeyUsage ()
		{
			const string __id = "getExtededKeyUsage.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray with typeof(string) converts each Java element into a managed string. Both
			// the array and its elements are nullable.
			return (string?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate GetGetKeyUsageHandler ()
		{
			if (cb_getKeyUsage == null)
				cb_getKeyUsage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKeyUsage);
			// This is the cache for getKeyUsage.
			return cb_getKeyUsage;
		}

		static IntPtr n_GetKeyUsage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's strings are returned as a new Java String[].
			return JNIEnv.NewArray (__this.GetKeyUsage ());
		}

		[global::Android.Runtime.Register ("getKeyUsage", "()[Ljava/lang/String;", "GetGetKeyUsageHandler")]
		public virtual unsafe string?[]? GetKeyUsage ()
		{
			const string __id = "getKeyUsage.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The Java String[] is converted element by element, and its local reference is
			// released.
			return (string?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		[Register ("init", "()V", "")]
		public static unsafe void Init ()
		{
			// init is a static Java call that needs no instance and has no handler or cb_ field,
			// because a static method cannot be overridden. It can be called before any instance
			// exists.
			_members.StaticMethods.InvokeVoidMethod ("init.()V", null);
		}

		static Delegate GetSignP7_arrayBLjava_lang_String_ZLcom_aldefen_callback_SignCallBack_Handler ()
		{
			if (cb_signP7_arrayBLjava_lang_String_ZLcom_aldefen_callback_SignCallBack_ == null)
				cb_signP7_arrayBLjava_lang_String_ZLcom_aldefen_callback_SignCallBack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZL_V) n_SignP7_arrayBLjava_lang_String_ZLcom_aldefen_callback_SignCallBack_);
			// This cache slot is for the signP7 overload that takes a bool.
			return cb_signP7_arrayBLjava_lang_String_ZLcom_aldefen_callback_SignCallBack_;
		}

		static void n_SignP7_arrayBLjava_lang_String_ZLcom_aldefen_callback_SignCallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Only the array, the string and the callback need conversion here, because p2 arrives
			// from JNI as a plain bool.
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Callback.ISignCallBack? p3 = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Callback.ISignCallBack> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			// The override receives the copied array, the string, the flag and the callback
			// wrapper in Java's order.
			__this.SignP7 (p0, p1!, p2, p3);
			// Edits the override made to p0 are written back to the Java array before returning.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[global::Android.Runtime.Register ("signP7", "([BLjava/lang/String;ZLcom/aldefen/callback/SignCallBack;)V", "GetSignP7_arrayBLjava_lang_String_ZLcom_aldefen_callback_SignCallBack_Handler")]
		public virtual unsafe void SignP7 (byte[]? p0, string p1, bool p2, global::Com.Aldefen.Callback.ISignCallBack? p3)
		{
			var native_p0 = JNIEnv.NewArray (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The bool goes straight into the argument block as a Java boolean, so there is no
				// reference to release for it.
				__args [2] = new JniArgumentValue (p2);
				// The callback handle is taken the same way as in DecryptRaw: a null callback is
				// passed as a null reference, and any other value must be a Java.Lang.Object.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("signP7.([BLjava/lang/String;ZLcom/aldefen/callback/SignCallBack;)V", this, __args);
			} finally {
				// This overload uses the usual copy-back for p0, followed by releasing p0's local
				// reference.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				JNIEnv.DeleteLocalRef (native_p1);
			// p0 and the callback stay reachable until the Java call has returned.
			GC.KeepAlive (p0);
			GC.KeepAlive (p3);
			}
		}

		static Delegate GetSignP7_arrayBLjava_lang_String_ZLjava_lang_String_Lcom_aldefen_callback_SignCallBack_Handler ()
		{
			if (cb_signP7_arrayBLjava_lang_String_ZLjava_lang_String_Lcom_aldefen_callback_SignCallBack_ == null)
				cb_signP7_arrayBLjava_lang_String_ZLjava_lang_String_Lcom_aldefen_callback_SignCallBack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZLL_V) n_SignP7_arrayBLjava_lang_String_ZLjava_lang_String_Lcom_aldefen_callback_SignCallBack_);
			// This is the cache for the five-argument signP7, which has a second string after the
			// flag.
			return cb_signP7_arrayBLjava_lang_String_ZLjava_lang_String_Lcom_aldefen_callback_SignCallBack_;
		}

		static void n_SignP7_arrayBLjava_lang_String_ZLjava_lang_String_Lcom_aldefen_callback_SignCallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// In this overload p3 is the second string and the callback moves to p4, so argument
			// positions differ from the other signP7 shapes.
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Callback.ISignCallBack? p4 = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Callback.ISignCallBack> (native_p4, JniHandleOwnership.DoNotTransfer)!;
			// Both strings are passed on as they are, and the ! markers add no null check.
			__this.SignP7 (p0, p1!, p2, p3!, p4);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[global::Android.Runtime.Register ("signP7", "([BLjava/lang/String;ZLjava/lang/String;Lcom/aldefen/callback/SignCallBack;)V", "GetSignP7_arrayBLjava_lang_String_ZLjava_lang_String_Lcom_aldefen_callback_SignCallBack_Handler")]
		public virtual unsafe void SignP7 (byte[]? p0, string p1, bool p2, string p3, global::Com.Aldefen.Callback.ISignCallBack? p4)
		{
			var native_p0 = JNIEnv.NewArray (p0);
			var native_p1 = JNIEnv.NewString (p1);
			// Each string gets its own local reference, and the finally block releases each one
			// separately.
			var native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				// The callback goes last, at index four, matching the Java signature in the key
				// below.
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("signP7.([BLjava/lang/String;ZLjava/lang/String;Lcom/aldefen/callback/SignCallBack;)V", this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				JNIEnv.DeleteLocalRef (native_p1);
				// Both string references are deleted, while the array reference is deleted only
				// when p0 was non-null.
				JNIEnv.DeleteLocalRef (native_p3);
			GC.KeepAlive (p0);
			GC.KeepAlive (p4);
			}
		}

		static Delegate GetSignP7_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_Handler ()
		{
			if (cb_signP7_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_ == null)
				cb_signP7_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SignP7_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_);
			// This is the cache for the three-argument signP7, which has no flag.
			return cb_signP7_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_;
		}

		static void n_SignP7_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Callback.ISignCallBack? p2 = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Callback.ISignCallBack> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// This calls the three-argument override, with no bool in between.
			__this.SignP7 (p0, p1!, p2);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[global::Android.Runtime.Register ("signP7", "([BLjava/lang/String;Lcom/aldefen/callback/SignCallBack;)V", "GetSignP7_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_Handler")]
		public virtual unsafe void SignP7 (byte[]? p0, string p1, global::Com.Aldefen.Callback.ISignCallBack? p2)
		{
			// This overload has the same marshaling as the four-argument version, minus the flag.
			var native_p0 = JNIEnv.NewArray (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The key's signature selects this overload among the three signP7 methods on the
				// Java class.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("signP7.([BLjava/lang/String;Lcom/aldefen/callback/SignCallBack;)V", this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				JNIEnv.DeleteLocalRef (native_p1);
			// The callback wrapper and p0 are kept alive through the Java call.
			GC.KeepAlive (p0);
			GC.KeepAlive (p2);
			}
		}

		static Delegate GetSignRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_Handler ()
		{
			if (cb_signRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_ == null)
				cb_signRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SignRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_);
			// This is the cache for the three-argument signRaw.
			return cb_signRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_;
		}

		static void n_SignRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Callback.ISignCallBack? p2 = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Callback.ISignCallBack> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// This runs the subclass override, then copies p0 back to Java.
			__this.SignRaw (p0, p1!, p2);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[global::Android.Runtime.Register ("signRaw", "([BLjava/lang/String;Lcom/aldefen/callback/SignCallBack;)V", "GetSignRaw_arrayBLjava_lang_String_Lcom_aldefen_callback_SignCallBack_Handler")]
		public virtual unsafe void SignRaw (byte[]? p0, string p1, global::Com.Aldefen.Callback.ISignCallBack? p2)
		{
			// The byte array and the string each become a Java local reference, and the finally
			// block releases both.
			var native_p0 = JNIEnv.NewArray (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// signRaw returns nothing. The key is what separates it from the four-argument
				// overload.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("signRaw.([BLjava/lang/String;Lcom/aldefen/callback/SignCallBack;)V", this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				JNIEnv.DeleteLocalRef (native_p1);
			GC.KeepAlive (p0);
			// The callback and p0 stay reachable until Java returns.
			GC.KeepAlive (p2);
			}
		}

		static Delegate GetSignRaw_arrayBLjava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_SignCallBack_Handler ()
		{
			if (cb_signRaw_arrayBLjava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_SignCallBack_ == null)
				cb_signRaw_arrayBLjava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_SignCallBack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_SignRaw_arrayBLjava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_SignCallBack_);
			// This is the cache for signRaw with two strings.
			return cb_signRaw_arrayBLjava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_SignCallBack_;
		}

		static void n_SignRaw_arrayBLjava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_SignCallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The two strings become p1 and p2 in order, and the callback follows as p3.
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Callback.ISignCallBack? p3 = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Callback.ISignCallBack> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.SignRaw (p0, p1!, p2!, p3);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[global::Android.Runtime.Register ("signRaw", "([BLjava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/SignCallBack;)V", "GetSignRaw_arrayBLjava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_SignCallBack_Handler")]
		public virtual unsafe void SignRaw (byte[]? p0, string p1, string p2, global::Com.Aldefen.Callback.ISignCallBack? p3)
		{
			var native_p0 = JNIEnv.NewArray (p0);
			var native_p1 = JNIEnv.NewString (p1);
			// Each string has its own local reference, and each is released in the finally block.
			var native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The callback handle comes from the cast to Java.Lang.Object, and a null callback
				// becomes a null reference.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("signRaw.([BLjava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/SignCallBack;)V", this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				JNIEnv.DeleteLocalRef (native_p1);
				// The second string's reference is released alongside the first.
				JNIEnv.DeleteLocalRef (native_p2);
			GC.KeepAlive (p0);
			GC.KeepAlive (p3);
			}
		}

		static Delegate GetVerifyHandler ()
		{
			if (cb_verify == null)
				cb_verify = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Verify);
			// This is the cache for the parameterless verify.
			return cb_verify;
		}

		static bool n_Verify (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A boolean result passes straight back to Java, with nothing to convert or release.
			return __this.Verify ();
		}

		[global::Android.Runtime.Register ("verify", "()Z", "GetVerifyHandler")]
		public virtual unsafe bool Verify ()
		{
			const string __id = "verify.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			// The Java boolean is returned as it is.
			return __rm;
		}

		static Delegate GetVerify_Ljava_util_Date_Handler ()
		{
			if (cb_verify_Ljava_util_Date_ == null)
				cb_verify_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Verify_Ljava_util_Date_);
			// This is the cache for verify with a Date argument.
			return cb_verify_Ljava_util_Date_;
		}

		static bool n_Verify_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Date reaches the override as its managed wrapper, found without taking over
			// Java's reference.
			global::Java.Util.Date? p0 = global::Java.Lang.Object.GetObject<Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.Verify (p0);
		}

		[global::Android.Runtime.Register ("verify", "(Ljava/util/Date;)Z", "GetVerify_Ljava_util_Date_Handler")]
		public virtual unsafe bool Verify (global::Java.Util.Date? p0)
		{
			// The try block is there so that GC.KeepAlive runs after the call on every path.
			// Verify has no local references of its own to release.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Date is passed to Java as a null reference. A non-null one passes its own
				// handle, with no copy made.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "verify.(Ljava/util/Date;)Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			GC.KeepAlive (p0);
			}
		}

		static Delegate GetVerifyRaw_arrayBarrayBHandler ()
		{
			if (cb_verifyRaw_arrayBarrayB == null)
				cb_verifyRaw_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_VerifyRaw_arrayBarrayB);
			// This is the cache for the two-array verifyRaw.
			return cb_verifyRaw_arrayBarrayB;
		}

		static bool n_VerifyRaw_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is captured first, and then both arrays are copied back to Java, each
			// only when it is non-null.
			var __ret = __this.VerifyRaw (p0, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		[global::Android.Runtime.Register ("verifyRaw", "([B[B)Z", "GetVerifyRaw_arrayBarrayBHandler")]
		public virtual unsafe bool VerifyRaw (byte[] p0, byte[] p1)
		{
			// Both byte arrays are copied into Java arrays before the call, one local reference
			// each.
			var native_p0 = JNIEnv.NewArray (p0);
			var native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				const string __id = "verifyRaw.([B[B)Z";
				// verifyRaw returns a Java boolean, which needs no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Each array is copied back and released on its own, so a null in one does not
				// skip the other.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			// Both managed arrays stay reachable until their copy-back has finished.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			}
		}

		static Delegate GetVerifyRaw_arrayBarrayBLjava_lang_String_Handler ()
		{
			if (cb_verifyRaw_arrayBarrayBLjava_lang_String_ == null)
				cb_verifyRaw_arrayBarrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_VerifyRaw_arrayBarrayBLjava_lang_String_);
			// This is the cache for verifyRaw with a trailing string.
			return cb_verifyRaw_arrayBarrayBLjava_lang_String_;
		}

		static bool n_VerifyRaw_arrayBarrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The override sees copies of both arrays plus the string. The arrays are copied back
			// afterwards, and the boolean is returned as it is.
			var __ret = __this.VerifyRaw (p0, p1, p2!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		[global::Android.Runtime.Register ("verifyRaw", "([B[BLjava/lang/String;)Z", "GetVerifyRaw_arrayBarrayBLjava_lang_String_Handler")]
		public virtual unsafe bool VerifyRaw (byte[] p0, byte[] p1, string p2)
		{
			var native_p0 = JNIEnv.NewArray (p0);
			var native_p1 = JNIEnv.NewArray (p1);
			// The string's local reference is released in the finally block, together with the
			// arrays' references.
			var native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				const string __id = "verifyRaw.([B[BLjava/lang/String;)Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				// The boolean result is returned before the finally block copies the arrays back,
				// but the copy-back still runs before control leaves the method.
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// The string reference is always deleted, while the array references are deleted
				// only for non-null inputs.
				JNIEnv.DeleteLocalRef (native_p2);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			}
		}

	}
}
