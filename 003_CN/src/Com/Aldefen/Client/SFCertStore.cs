/*
 * Wraps the Java SFCertStore class so managed code can call its methods over JNI and managed
 * subclasses can override them. Each public method turns its arguments into JNI values and invokes
 * the Java method by its name-and-signature string through the shared _members table. It then
 * frees the local references it created. For each overridable method, a static connector lazily
 * builds a cached delegate around an n_ method. That method turns incoming JNI handles back into
 * managed objects and calls the virtual method, so Java calls reach a managed override. The two
 * static InstallCert methods register no connector and cannot be overridden.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Aldefen.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertStore']"
	[Register ("com/aldefen/client/SFCertStore", DoNotGenerateAcw=true)]
	public class SFCertStore : Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, read from the shared member table, for internal code that
		/// needs the raw class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the single static member table, so the base Java.Lang.Object resolves this
		/// class's methods through it.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this binding's own type. For an instance of a
		/// managed subclass, the Invoke calls are then made non-virtually, so an override that
		/// calls base reaches the Java code instead of dispatching back to itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type the member table was created for, which is SFCertStore itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this object takes over that
		/// reference or only borrows it.
		/// </summary>
		protected SFCertStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type and shared by every instance. It caches method IDs under the
		/// name-and-signature strings passed to the Invoke calls, so each string must match the
		/// Java method exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/aldefen/client/SFCertStore", typeof (SFCertStore));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertStore']/constructor[@name='SFCertStore' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SFCertStore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java created the object first and the runtime is
			// attaching this managed peer. Creating a second Java object here would leave the
			// first unused.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the runtime type. For a managed subclass, the
				// constructor run is left to FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the returned local reference before the Java constructor
				// runs, so callbacks made during construction already find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the connector below; it stays null until a managed subclass that
		/// overrides EnrollCert has its native method registered.
		/// </summary>
		static Delegate cb_enrollCert_Ljava_lang_String_Lcom_aldefen_client_SFUserInfo_Lcom_aldefen_client_SFCertificate_Lcom_aldefen_callback_EnrollCertCallBack_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in EnrollCert's Register attribute. It creates the delegate on first use
		/// and returns the same one afterwards. The marshal type's letters follow the parameters:
		/// two P for env and this, one L per reference, V for the void return.
		/// </summary>
		static Delegate GetEnrollCert_Ljava_lang_String_Lcom_aldefen_client_SFUserInfo_Lcom_aldefen_client_SFCertificate_Lcom_aldefen_callback_EnrollCertCallBack_Handler ()
		{
			if (cb_enrollCert_Ljava_lang_String_Lcom_aldefen_client_SFUserInfo_Lcom_aldefen_client_SFCertificate_Lcom_aldefen_callback_EnrollCertCallBack_ == null)
				cb_enrollCert_Ljava_lang_String_Lcom_aldefen_client_SFUserInfo_Lcom_aldefen_client_SFCertificate_Lcom_aldefen_callback_EnrollCertCallBack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_EnrollCert_Ljava_lang_String_Lcom_aldefen_client_SFUserInfo_Lcom_aldefen_client_SFCertificate_Lcom_aldefen_callback_EnrollCertCallBack_);
			return cb_enrollCert_Ljava_lang_String_Lcom_aldefen_client_SFUserInfo_Lcom_aldefen_client_SFCertificate_Lcom_aldefen_callback_EnrollCertCallBack_;
		}

		/// <summary>
		/// Entry point when Java calls enrollCert on an object with a managed peer. Handles are
		/// only borrowed (DoNotTransfer) because Java still owns its local references, and a zero
		/// handle becomes null. The call then dispatches virtually to any managed override.
		/// </summary>
		static void n_EnrollCert_Ljava_lang_String_Lcom_aldefen_client_SFUserInfo_Lcom_aldefen_client_SFCertificate_Lcom_aldefen_callback_EnrollCertCallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = Java.Lang.Object.GetObject<Com.Aldefen.Client.SFUserInfo> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			var p3 = Java.Lang.Object.GetObject<Com.Aldefen.Callback.IEnrollCertCallBack> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.EnrollCert (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertStore']/method[@name='enrollCert' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.aldefen.client.SFUserInfo'] and parameter[3][@type='com.aldefen.client.SFCertificate'] and parameter[4][@type='com.aldefen.callback.EnrollCertCallBack']]"
		[Register ("enrollCert", "(Ljava/lang/String;Lcom/aldefen/client/SFUserInfo;Lcom/aldefen/client/SFCertificate;Lcom/aldefen/callback/EnrollCertCallBack;)V", "GetEnrollCert_Ljava_lang_String_Lcom_aldefen_client_SFUserInfo_Lcom_aldefen_client_SFCertificate_Lcom_aldefen_callback_EnrollCertCallBack_Handler")]
		public virtual unsafe void EnrollCert (string? p0, global::Com.Aldefen.Client.SFUserInfo? p1, global::Com.Aldefen.Client.SFCertificate? p2, global::Com.Aldefen.Callback.IEnrollCertCallBack? p3)
		{
			// Creates a Java string local reference; a null p0 gives a zero handle, which Java
			// sees as null.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				// Four argument slots in the order of the JNI signature, allocated on the stack
				// for the duration of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// p3 is an interface, so its Handle is reached through a cast to Java.Lang.Object;
				// a null callback is passed as a null Java reference.
				__args [3] = new JniArgumentValue (((global::Java.Lang.Object) p3)?.Handle ?? IntPtr.Zero);
				// The call is virtual unless this is an instance of a managed subclass, in which
				// case it is non-virtual so it reaches the Java method itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("enrollCert.(Ljava/lang/String;Lcom/aldefen/client/SFUserInfo;Lcom/aldefen/client/SFCertificate;Lcom/aldefen/callback/EnrollCertCallBack;)V", this, __args);
			} finally {
				// Frees the string reference even when the call throws, so repeated calls don't
				// exhaust the JNI local-reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed wrappers reachable until the Java call returns, so a
				// collection during the call cannot release the handles just passed.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Cached delegate for the two-argument genCsr. Each overload has its own field and
		/// connector because each registers under a different JNI signature.
		/// </summary>
		static Delegate cb_genCsr_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_;
#pragma warning disable 0169
		static Delegate GetGenCsr_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_Handler ()
		{
			if (cb_genCsr_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_ == null)
				cb_genCsr_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GenCsr_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_);
			return cb_genCsr_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_;
		}

		/// <summary>
		/// Converts the string and callback handles and calls the two-argument GenCsr, which
		/// reaches a managed override if there is one.
		/// </summary>
		static void n_GenCsr_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = Java.Lang.Object.GetObject<Com.Aldefen.Callback.IGenCsrCallBack> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.GenCsr (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertStore']/method[@name='genCsr' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.aldefen.callback.GenCsrCallBack']]"
		[Register ("genCsr", "(Ljava/lang/String;Lcom/aldefen/callback/GenCsrCallBack;)V", "GetGenCsr_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_Handler")]
		public virtual unsafe void GenCsr (string? p0, global::Com.Aldefen.Callback.IGenCsrCallBack? p1)
		{
			// Same pattern as EnrollCert: one string reference is created here and deleted in
			// finally, and the callback is kept alive across the call.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("genCsr.(Ljava/lang/String;Lcom/aldefen/callback/GenCsrCallBack;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		static Delegate cb_genCsr_Ljava_lang_String_Ljava_lang_String_ILcom_aldefen_callback_GenCsrCallBack_;
#pragma warning disable 0169
		static Delegate GetGenCsr_Ljava_lang_String_Ljava_lang_String_ILcom_aldefen_callback_GenCsrCallBack_Handler ()
		{
			if (cb_genCsr_Ljava_lang_String_Ljava_lang_String_ILcom_aldefen_callback_GenCsrCallBack_ == null)
				cb_genCsr_Ljava_lang_String_Ljava_lang_String_ILcom_aldefen_callback_GenCsrCallBack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIL_V) n_GenCsr_Ljava_lang_String_Ljava_lang_String_ILcom_aldefen_callback_GenCsrCallBack_);
			return cb_genCsr_Ljava_lang_String_Ljava_lang_String_ILcom_aldefen_callback_GenCsrCallBack_;
		}

		/// <summary>
		/// p2 arrives as a plain int and needs no conversion; only the two strings and the callback
		/// are handles.
		/// </summary>
		static void n_GenCsr_Ljava_lang_String_Ljava_lang_String_ILcom_aldefen_callback_GenCsrCallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			var __this = Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p3 = Java.Lang.Object.GetObject<Com.Aldefen.Callback.IGenCsrCallBack> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.GenCsr (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertStore']/method[@name='genCsr' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='com.aldefen.callback.GenCsrCallBack']]"
		[Register ("genCsr", "(Ljava/lang/String;Ljava/lang/String;ILcom/aldefen/callback/GenCsrCallBack;)V", "GetGenCsr_Ljava_lang_String_Ljava_lang_String_ILcom_aldefen_callback_GenCsrCallBack_Handler")]
		public virtual unsafe void GenCsr (string? p0, string? p1, int p2, global::Com.Aldefen.Callback.IGenCsrCallBack? p3)
		{
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The int goes into slot 2 by value. Only the two string references need deleting
				// afterwards.
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (((global::Java.Lang.Object) p3)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("genCsr.(Ljava/lang/String;Ljava/lang/String;ILcom/aldefen/callback/GenCsrCallBack;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Delegate for the five-argument genCsr, which adds a third string after the int.
		/// </summary>
		static Delegate cb_genCsr_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_;
#pragma warning disable 0169
		static Delegate GetGenCsr_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_Handler ()
		{
			if (cb_genCsr_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_ == null)
				cb_genCsr_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLILL_V) n_GenCsr_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_);
			return cb_genCsr_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_;
		}

		/// <summary>
		/// native_p3 is a string here, so GetString converts it, and the callback moves to
		/// native_p4.
		/// </summary>
		static void n_GenCsr_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			var __this = Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p3 = Android.Runtime.JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
			var p4 = Java.Lang.Object.GetObject<Com.Aldefen.Callback.IGenCsrCallBack> (native_p4, JniHandleOwnership.DoNotTransfer)!;
			__this.GenCsr (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertStore']/method[@name='genCsr' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.aldefen.callback.GenCsrCallBack']]"
		[Register ("genCsr", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Lcom/aldefen/callback/GenCsrCallBack;)V", "GetGenCsr_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_Handler")]
		public virtual unsafe void GenCsr (string? p0, string? p1, int p2, string? p3, global::Com.Aldefen.Callback.IGenCsrCallBack? p4)
		{
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			// One local reference per String parameter: p0, p1 and p3. All three are deleted in
			// finally.
			var native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (((global::Java.Lang.Object) p4)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("genCsr.(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Lcom/aldefen/callback/GenCsrCallBack;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Cached delegate for genCsrWithCert, which takes a certificate object first.
		/// </summary>
		static Delegate cb_genCsrWithCert_Lcom_aldefen_client_SFCertificate_Ljava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_;
#pragma warning disable 0169
		static Delegate GetGenCsrWithCert_Lcom_aldefen_client_SFCertificate_Ljava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_Handler ()
		{
			if (cb_genCsrWithCert_Lcom_aldefen_client_SFCertificate_Ljava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_ == null)
				cb_genCsrWithCert_Lcom_aldefen_client_SFCertificate_Ljava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_GenCsrWithCert_Lcom_aldefen_client_SFCertificate_Ljava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_);
			return cb_genCsrWithCert_Lcom_aldefen_client_SFCertificate_Ljava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_;
		}

		/// <summary>
		/// The certificate comes first, so native_p0 is converted with GetObject and the two
		/// strings arrive in native_p1 and native_p2.
		/// </summary>
		static void n_GenCsrWithCert_Lcom_aldefen_client_SFCertificate_Ljava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Java.Lang.Object.GetObject<Com.Aldefen.Client.SFCertificate> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			var p3 = Java.Lang.Object.GetObject<Com.Aldefen.Callback.IGenCsrCallBack> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.GenCsrWithCert (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertStore']/method[@name='genCsrWithCert' and count(parameter)=4 and parameter[1][@type='com.aldefen.client.SFCertificate'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.aldefen.callback.GenCsrCallBack']]"
		[Register ("genCsrWithCert", "(Lcom/aldefen/client/SFCertificate;Ljava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/GenCsrCallBack;)V", "GetGenCsrWithCert_Lcom_aldefen_client_SFCertificate_Ljava_lang_String_Ljava_lang_String_Lcom_aldefen_callback_GenCsrCallBack_Handler")]
		public virtual unsafe void GenCsrWithCert (global::Com.Aldefen.Client.SFCertificate? p0, string? p1, string? p2, global::Com.Aldefen.Callback.IGenCsrCallBack? p3)
		{
			var native_p1 = JNIEnv.NewString (p1);
			var native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// SFCertificate is a class rather than an interface, so a plain null check picks a
				// zero handle. It is also kept alive in finally because only its handle crosses
				// into Java.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (((global::Java.Lang.Object) p3)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("genCsrWithCert.(Lcom/aldefen/client/SFCertificate;Ljava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/GenCsrCallBack;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertStore']/method[@name='installCert' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("installCert", "(Ljava/lang/String;)Lcom/aldefen/client/SFCertificate;", "")]
		public static unsafe global::Com.Aldefen.Client.SFCertificate? InstallCert (string? p0)
		{
			// Static and registered with an empty connector, so it cannot be overridden and has no
			// n_ method. The call goes through StaticMethods on the class itself.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("installCert.(Ljava/lang/String;)Lcom/aldefen/client/SFCertificate;", __args);
				// Takes ownership of the returned local reference. It reuses an existing wrapper
				// if one already represents that Java object, otherwise creates one, and returns
				// null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertStore']/method[@name='installCert' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.aldefen.callback.GetCertCallBack']]"
		[Register ("installCert", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/GetCertCallBack;)V", "")]
		public static unsafe void InstallCert (string? p0, string? p1, string? p2, string? p3, global::Com.Aldefen.Callback.IGetCertCallBack? p4)
		{
			// Same static path as the one-argument overload, with four strings, a callback and no
			// return value. The four string references are freed together in finally.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			var native_p2 = JNIEnv.NewString (p2);
			var native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (((global::Java.Lang.Object) p4)?.Handle ?? IntPtr.Zero);
				_members.StaticMethods.InvokeVoidMethod ("installCert.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/aldefen/callback/GetCertCallBack;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Cached delegate for the listCerts connector.
		/// </summary>
		static Delegate cb_listCerts;
#pragma warning disable 0169
		static Delegate GetListCertsHandler ()
		{
			if (cb_listCerts == null)
				cb_listCerts = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ListCerts);
			return cb_listCerts;
		}

		/// <summary>
		/// Called when Java invokes listCerts on a managed subclass. ToLocalJniHandle gives Java a
		/// new local reference to the returned set, or zero when the override returns null.
		/// </summary>
		static IntPtr n_ListCerts (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldefen.Client.SFCertStore __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ListCerts ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertStore']/method[@name='listCerts' and count(parameter)=0]"
		[Register ("listCerts", "()Lcom/aldefen/client/SFCertSet;", "GetListCertsHandler")]
		public virtual unsafe global::Com.Aldefen.Client.SFCertSet? ListCerts ()
		{
			// Key for the cached method ID: the method name, a dot, then the JNI signature with no
			// parameters and an SFCertSet result.
			const string __id = "listCerts.()Lcom/aldefen/client/SFCertSet;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned SFCertSet and takes over its local reference; returns null when
			// Java returned null.
			return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
