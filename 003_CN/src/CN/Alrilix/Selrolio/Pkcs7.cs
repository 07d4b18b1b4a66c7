/*
 * Wraps the Java class cn/alrilix/selrolio/Pkcs7: managed code builds one from a byte array or a
 * string, then reads its certificate set, its encryption certificate and its content bytes,
 * decrypts with a Certificate, or verifies with or without a byte array. Each managed call
 * resolves its Java method id through the shared static _members table and converts the returned
 * local reference into a managed object or array. Because the class is open and its members are
 * virtual, each member also has a cached delegate and a static n_ method that the runtime can
 * register, so Java calls reach a managed subclass's override. The cb_ fields are the only other
 * shared state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Alrilix.Selrolio {

	// Metadata.xml XPath class reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Pkcs7']"
	[global::Android.Runtime.Register ("cn/alrilix/selrolio/Pkcs7", DoNotGenerateAcw=true)]
	public class Pkcs7 : global::Java.Lang.Object {


		/// <summary>
		/// Gives code elsewhere in this assembly the raw JNI class handle, read from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's JNI class and its managed type,
		/// both taken from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected so subclasses can wrap an existing Java object handle; transfer tells the base
		/// constructor how to treat the reference.
		/// </summary>
		protected Pkcs7 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Pkcs7']/constructor[@name='Pkcs7' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe Pkcs7 (byte[]? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor already bound a handle.
			if (Handle != IntPtr.Zero)
				return;

			// Copies p0 into a new Java byte array held by a local reference.
			IntPtr local_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_p0);
				// The Java constructor runs in StartCreateInstance; the handle must be set before
				// FinishCreateInstance completes binding this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Writes back any bytes the Java constructor changed and frees the local array;
				// when p0 is null both steps are skipped.
				if (p0 != null) {
					JNIEnv.CopyArray (local_p0, p0);
					JNIEnv.DeleteLocalRef (local_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Pkcs7']/constructor[@name='Pkcs7' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Pkcs7 (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The string's local reference is deleted in finally even if construction throws.
			IntPtr local_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (local_p0);
			}
		}

		/// <summary>
		/// Connector delegate for getCerts, created on first request and reused afterwards.
		/// </summary>
		static Delegate? cb_getCerts;
#pragma warning disable 0169
		static Delegate GetGetCertsHandler ()
		{
			if (cb_getCerts == null)
				cb_getCerts = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCerts));
			return cb_getCerts;
		}

		/// <summary>
		/// Entry point for Java calls to getCerts: it finds the managed peer for native__this
		/// without taking that reference, reads Certs so a subclass override runs, and returns the
		/// result as a new local reference for Java.
		/// </summary>
		static IntPtr n_GetCerts (IntPtr jnienv, IntPtr native__this)
		{
			CN.Alrilix.Selrolio.Pkcs7? __this = global::Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Pkcs7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Certs);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getCerts through virtual dispatch and wraps the returned local reference as a
		/// CertSet peer, taking ownership of it; a null Java result gives null.
		/// </summary>
		public virtual unsafe global::CN.Alrilix.Selrolio.CertSet? Certs {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Pkcs7']/method[@name='getCerts' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCerts", "()Lcn/alrilix/selrolio/CertSet;", "GetGetCertsHandler")]
			get {
				const string __id = "getCerts.()Lcn/alrilix/selrolio/CertSet;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getEncCert;
#pragma warning disable 0169
		static Delegate GetGetEncCertHandler ()
		{
			if (cb_getEncCert == null)
				cb_getEncCert = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetEncCert));
			return cb_getEncCert;
		}

		static IntPtr n_GetEncCert (IntPtr jnienv, IntPtr native__this)
		{
			CN.Alrilix.Selrolio.Pkcs7? __this = global::Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Pkcs7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.EncCert);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same shape as Certs, but calls getEncCert and wraps the result as a Certificate.
		/// </summary>
		public virtual unsafe global::CN.Alrilix.Selrolio.Certificate? EncCert {
			// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Pkcs7']/method[@name='getEncCert' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEncCert", "()Lcn/alrilix/selrolio/Certificate;", "GetGetEncCertHandler")]
			get {
				const string __id = "getEncCert.()Lcn/alrilix/selrolio/Certificate;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_contentMessage;
#pragma warning disable 0169
		static Delegate GetContentMessageHandler ()
		{
			if (cb_contentMessage == null)
				cb_contentMessage = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ContentMessage));
			return cb_contentMessage;
		}

		static IntPtr n_ContentMessage (IntPtr jnienv, IntPtr native__this)
		{
			CN.Alrilix.Selrolio.Pkcs7? __this = global::Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Pkcs7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed bytes into a fresh Java array whose local reference goes
			// back to the Java caller; a 16-byte result becomes a Java byte[16].
			return JNIEnv.NewArray (__this.ContentMessage ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Pkcs7']/method[@name='contentMessage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("contentMessage", "()[B", "GetContentMessageHandler")]
		public virtual unsafe byte[]? ContentMessage ()
		{
			const string __id = "contentMessage.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java byte array into a new managed byte[] and releases the local
			// reference.
			return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate? cb_decryptMessage_Lcn_alrilix_selrolio_Certificate_;
#pragma warning disable 0169
		static Delegate GetDecryptMessage_Lcn_alrilix_selrolio_Certificate_Handler ()
		{
			if (cb_decryptMessage_Lcn_alrilix_selrolio_Certificate_ == null)
				cb_decryptMessage_Lcn_alrilix_selrolio_Certificate_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_DecryptMessage_Lcn_alrilix_selrolio_Certificate_));
			return cb_decryptMessage_Lcn_alrilix_selrolio_Certificate_;
		}

		/// <summary>
		/// Resolves both the receiver and the Certificate argument from Java handles without owning
		/// them, then returns the decrypted bytes as a new Java array.
		/// </summary>
		static IntPtr n_DecryptMessage_Lcn_alrilix_selrolio_Certificate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CN.Alrilix.Selrolio.Pkcs7? __this = global::Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Pkcs7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			CN.Alrilix.Selrolio.Certificate? p0 = global::Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Certificate> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.DecryptMessage (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Pkcs7']/method[@name='decryptMessage' and count(parameter)=1 and parameter[1][@type='cn.alrilix.selrolio.Certificate']]"
		[global::Android.Runtime.Register ("decryptMessage", "(Lcn/alrilix/selrolio/Certificate;)[B", "GetDecryptMessage_Lcn_alrilix_selrolio_Certificate_Handler")]
		public virtual unsafe byte[]? DecryptMessage (global::CN.Alrilix.Selrolio.Certificate? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The Certificate is passed to Java as its object reference.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				const string __id = "decryptMessage.(Lcn/alrilix/selrolio/Certificate;)[B";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Keeps p0 and its Java peer alive until the call returns, so the reference passed
				// above stays valid.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_verify;
#pragma warning disable 0169
		static Delegate GetVerifyHandler ()
		{
			if (cb_verify == null)
				cb_verify = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Verify));
			return cb_verify;
		}

		static IntPtr n_Verify (IntPtr jnienv, IntPtr native__this)
		{
			CN.Alrilix.Selrolio.Pkcs7? __this = global::Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Pkcs7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Connector for the no-argument verify overload; it returns the Certificate produced
			// by the managed Verify as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.Verify ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Pkcs7']/method[@name='verify' and count(parameter)=0]"
		[global::Android.Runtime.Register ("verify", "()Lcn/alrilix/selrolio/Certificate;", "GetVerifyHandler")]
		public virtual unsafe global::CN.Alrilix.Selrolio.Certificate? Verify ()
		{
			const string __id = "verify.()Lcn/alrilix/selrolio/Certificate;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached apart from cb_verify because this overload takes an extra argument and so needs a
		/// different delegate shape.
		/// </summary>
		static Delegate? cb_verify_arrayB;
#pragma warning disable 0169
		static Delegate GetVerify_arrayBHandler ()
		{
			if (cb_verify_arrayB == null)
				cb_verify_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Verify_arrayB));
			return cb_verify_arrayB;
		}

		static IntPtr n_Verify_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CN.Alrilix.Selrolio.Pkcs7? __this = global::Java.Lang.Object.GetObject<CN.Alrilix.Selrolio.Pkcs7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the incoming Java array into a managed byte[] without taking the reference,
			// since the Java caller still owns it.
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Verify (p0));
			// After the managed Verify returns, any changes it made to p0 are copied back into the
			// Java array so the Java caller sees them.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Pkcs7']/method[@name='verify' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("verify", "([B)Lcn/alrilix/selrolio/Certificate;", "GetVerify_arrayBHandler")]
		public virtual unsafe global::CN.Alrilix.Selrolio.Certificate? Verify (byte[]? p0)
		{
			// Same copy-in, copy-back and release sequence as the byte[] constructor, here around
			// the verify([B) call.
			IntPtr local_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_p0);
				const string __id = "verify.([B)Lcn/alrilix/selrolio/Certificate;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (local_p0, p0);
					JNIEnv.DeleteLocalRef (local_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Static member table naming cn/alrilix/selrolio/Pkcs7; every constructor, property and
		/// method above looks up its ids here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/alrilix/selrolio/Pkcs7", typeof (Pkcs7));

	}
}
