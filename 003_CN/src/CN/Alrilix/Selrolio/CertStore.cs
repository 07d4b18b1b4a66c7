/*
 * Wraps the Java class cn/alrilix/selrolio/CertStore, calling its static members directly through
 * _members and letting its instance members be overridden in C#. Both constructors are protected,
 * so instances come from the static ByName and ByCert factories or from a subclass. Each
 * overridable method is paired with a lazily built delegate and a static n_ callback. The Register
 * attribute names the delegate getter, so the runtime can route a Java call on a managed subclass
 * instance into the C# override. Certificate queries come back as CertSet wrappers, and GenCsr
 * results come back as Csr wrappers.
 */
using System;
using System.Text;
using Android.Runtime;

namespace CN.Alrilix.Selrolio {
	/// <summary>
	/// <para>CertStore对象是证书库管理类，该类提供证书库证书的搜索、存储的管理功能。 </para>
	/// </summary>
	/// <java-name>
	/// cn/alrilix/selrolio/CertStore
	/// </java-name>
	[global::Android.Runtime.Register ("cn/alrilix/selrolio/CertStore", DoNotGenerateAcw=true)]
	public class CertStore : global::Java.Lang.Object {
		/// <summary>
		/// Caches the JNI class and method ids for CertStore; both static and instance calls
		/// resolve through it by their "name.signature" keys.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("cn/alrilix/selrolio/CertStore", typeof (global::CN.Alrilix.Selrolio.CertStore));

		/// <summary>
		/// JNI handle of the Java class; hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares these with the instance's actual type. For a managed subclass,
		/// InvokeVirtualObjectMethod then calls the Java CertStore method non-virtually, so a base
		/// call made from an override does not loop back into that override through its n_
		/// callback.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed half of the threshold check; it is always CertStore, never the subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; because it is protected, only subclasses and the runtime
		/// create wrappers this way.
		/// </summary>
		protected CertStore (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Lets a subclass create a new Java CertStore from a string. If Java created the object
		/// first and this peer is only being attached, Handle is already set and construction stops
		/// early.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		protected unsafe CertStore (string p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Passing GetType() rather than CertStore lets a managed subclass have its own
				// Java class allocated. The handle is stored before the Java constructor runs.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the temporary Java string even when the constructor throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Caches the delegate for the Certificate overload of GenCsr; it is built on first request
		/// and reused for every later callback.
		/// </summary>
		static Delegate cb_genCsr_Lcn_alrilix_selrolio_Certificate_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GenCsr(Certificate); the runtime asks for it when
		/// registering native methods for a subclass that overrides that overload.
		/// </summary>
		static Delegate GetGenCsr_Lcn_alrilix_selrolio_Certificate_Handler ()
		{
			// Lazy, unlocked initialisation; if two threads race, either delegate works because
			// both wrap the same static method.
			if (cb_genCsr_Lcn_alrilix_selrolio_Certificate_ == null)
				cb_genCsr_Lcn_alrilix_selrolio_Certificate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenCsr_Lcn_alrilix_selrolio_Certificate_);
			return cb_genCsr_Lcn_alrilix_selrolio_Certificate_;
		}

		/// <summary>
		/// Java enters here when a managed subclass overrides GenCsr(Certificate). It finds the
		/// managed peers without taking ownership of the caller's references, runs the override,
		/// and hands back a new local reference to the result for Java to own.
		/// </summary>
		static IntPtr n_GenCsr_Lcn_alrilix_selrolio_Certificate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Alrilix.Selrolio.CertStore __this = global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::CN.Alrilix.Selrolio.Certificate p0 = global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.Certificate> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GenCsr (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the certificate's handle, or a Java null when p0 is null, to Java genCsr and
		/// wraps the returned object.
		/// </summary>
		[global::Android.Runtime.Register ("genCsr", "(Lcn/alrilix/selrolio/Certificate;)Lcn/alrilix/selrolio/Csr;", "GetGenCsr_Lcn_alrilix_selrolio_Certificate_Handler")]
		public virtual unsafe global::CN.Alrilix.Selrolio.Csr GenCsr (global::CN.Alrilix.Selrolio.Certificate p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// Virtual invocation applies the threshold check above, so it reaches the Java
				// implementation even when this is a subclass instance.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("genCsr.(Lcn/alrilix/selrolio/Certificate;)Lcn/alrilix/selrolio/Csr;", this, __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.Csr> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Each GenCsr overload has its own delegate field, getter and callback, because the
		/// Register attribute picks the handler by its name.
		/// </summary>
		static Delegate cb_genCsr_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGenCsr_Ljava_lang_String_Handler ()
		{
			if (cb_genCsr_Ljava_lang_String_ == null)
				cb_genCsr_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenCsr_Ljava_lang_String_);
			return cb_genCsr_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string without releasing it, because that reference belongs to the
		/// Java caller.
		/// </summary>
		static IntPtr n_GenCsr_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Alrilix.Selrolio.CertStore __this = global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GenCsr (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Marshals p0 as a new Java string, which the finally block frees after the call.
		/// </summary>
		[global::Android.Runtime.Register ("genCsr", "(Ljava/lang/String;)Lcn/alrilix/selrolio/Csr;", "GetGenCsr_Ljava_lang_String_Handler")]
		public virtual unsafe global::CN.Alrilix.Selrolio.Csr GenCsr (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("genCsr.(Ljava/lang/String;)Lcn/alrilix/selrolio/Csr;", this, __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.Csr> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_genCsr_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate pattern; the delegate cast type has to fit the callback's parameter
		/// list, here two string references after the environment and instance.
		/// </summary>
		static Delegate GetGenCsr_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_genCsr_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_genCsr_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GenCsr_Ljava_lang_String_Ljava_lang_String_);
			return cb_genCsr_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_GenCsr_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Converts both Java strings in their original order before calling the two-string
			// override.
			global::CN.Alrilix.Selrolio.CertStore __this = global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GenCsr (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both strings become local references before the call and both are released in finally,
		/// so an exception from Java still frees them.
		/// </summary>
		[global::Android.Runtime.Register ("genCsr", "(Ljava/lang/String;Ljava/lang/String;)Lcn/alrilix/selrolio/Csr;", "GetGenCsr_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::CN.Alrilix.Selrolio.Csr GenCsr (string p0, string p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("genCsr.(Ljava/lang/String;Ljava/lang/String;)Lcn/alrilix/selrolio/Csr;", this, __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.Csr> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		static Delegate cb_genCsr_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern for the three-string overload, with its own cached field.
		/// </summary>
		static Delegate GetGenCsr_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_genCsr_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_genCsr_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GenCsr_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_genCsr_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_GenCsr_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Converts all three strings without taking ownership, then runs the managed override.
			global::CN.Alrilix.Selrolio.CertStore __this = global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GenCsr (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The stackalloc size of 3 and the slot order p0, p1, p2 must match the Java signature
		/// exactly.
		/// </summary>
		[global::Android.Runtime.Register ("genCsr", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcn/alrilix/selrolio/Csr;", "GetGenCsr_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::CN.Alrilix.Selrolio.Csr GenCsr (string p0, string p1, string p2)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("genCsr.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcn/alrilix/selrolio/Csr;", this, __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.Csr> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
		/// <summary>
		/// Calls Java getCertStoreName on every read; the returned Java string is converted and its
		/// local reference released.
		/// </summary>
		public static unsafe string CertStoreName {
			[global::Android.Runtime.Register ("getCertStoreName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCertStoreName.()Ljava/lang/String;";
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Calls the static Java getKeyIDByPairsID on every read and returns its int; nothing is
		/// cached.
		/// </summary>
		public static unsafe int KeyIDByPairsID {
			[global::Android.Runtime.Register ("getKeyIDByPairsID", "()I", "")]
			get {
				const string __id = "getKeyIDByPairsID.()I";
				return _members.StaticMethods.InvokeInt32Method (__id, null);
			}
		}

		/// <summary>
		/// Static factory that passes the certificate's handle, or null, to Java byCert and wraps
		/// the CertStore it returns; a null result gives null.
		/// </summary>
		[global::Android.Runtime.Register ("byCert", "(Lcn/alrilix/selrolio/Certificate;)Lcn/alrilix/selrolio/CertStore;", "")]
		public static unsafe global::CN.Alrilix.Selrolio.CertStore ByCert (global::CN.Alrilix.Selrolio.Certificate p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("byCert.(Lcn/alrilix/selrolio/Certificate;)Lcn/alrilix/selrolio/CertStore;", __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertStore> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// Static factory that sends p0 as a temporary Java string to byName; the string is
		/// released in finally.
		/// </summary>
		[global::Android.Runtime.Register ("byName", "(Ljava/lang/String;)Lcn/alrilix/selrolio/CertStore;", "")]
		public static unsafe global::CN.Alrilix.Selrolio.CertStore ByName (string p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("byName.(Ljava/lang/String;)Lcn/alrilix/selrolio/CertStore;", __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertStore> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// Passes the int p0 and returns a managed string, not a Certificate. GetKeyIdByCertificate
		/// goes the other way, from a Certificate to an int.
		/// </summary>
		[global::Android.Runtime.Register ("getCertificateByKeyId", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetCertificateByKeyId (int p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getCertificateByKeyId.(I)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Passes the certificate's handle, or a Java null, and returns the int from Java
		/// unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("getKeyIdByCertificate", "(Lcn/alrilix/selrolio/Certificate;)I", "")]
		public static unsafe int GetKeyIdByCertificate (global::CN.Alrilix.Selrolio.Certificate p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				int __result = _members.StaticMethods.InvokeInt32Method ("getKeyIdByCertificate.(Lcn/alrilix/selrolio/Certificate;)I", __args);
				return __result;
			} finally {
				GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// Passes p0 to Java installCert and wraps the Certificate that Java returns.
		/// </summary>
		[global::Android.Runtime.Register ("installCert", "(Lcn/alrilix/selrolio/Certificate;)Lcn/alrilix/selrolio/Certificate;", "")]
		public static unsafe global::CN.Alrilix.Selrolio.Certificate InstallCert (global::CN.Alrilix.Selrolio.Certificate p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("installCert.(Lcn/alrilix/selrolio/Certificate;)Lcn/alrilix/selrolio/Certificate;", __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.Certificate> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// Both certificates go by handle and the string as a new local reference. The finally
		/// block releases the string and keeps both certificates alive until Java returns.
		/// </summary>
		[global::Android.Runtime.Register ("installCert", "(Lcn/alrilix/selrolio/Certificate;Lcn/alrilix/selrolio/Certificate;Ljava/lang/String;)Lcn/alrilix/selrolio/Certificate;", "")]
		public static unsafe global::CN.Alrilix.Selrolio.Certificate InstallCert (global::CN.Alrilix.Selrolio.Certificate p0, global::CN.Alrilix.Selrolio.Certificate p1, string p2)
		{
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("installCert.(Lcn/alrilix/selrolio/Certificate;Lcn/alrilix/selrolio/Certificate;Ljava/lang/String;)Lcn/alrilix/selrolio/Certificate;", __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.Certificate> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}


		/// <summary>
		/// Static Java call needing no store instance, unlike the overridable ListCerts below.
		/// </summary>
		[global::Android.Runtime.Register ("listAllCerts", "()Lcn/alrilix/selrolio/CertSet;", "")]
		public static unsafe global::CN.Alrilix.Selrolio.CertSet ListAllCerts ()
		{
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("listAllCerts.()Lcn/alrilix/selrolio/CertSet;", null);
			return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_listCerts;
#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate for the ListCerts callback, named in its Register attribute.
		/// </summary>
		static Delegate GetListCertsHandler ()
		{
			if (cb_listCerts == null)
				cb_listCerts = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ListCerts);
			return cb_listCerts;
		}

		/// <summary>
		/// Java calls this for a managed subclass overriding ListCerts; the returned set becomes a
		/// new local reference owned by Java.
		/// </summary>
		static IntPtr n_ListCerts (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Alrilix.Selrolio.CertStore __this = global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ListCerts ());
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance call that a subclass can override; calls from Java reach that override through
		/// n_ListCerts.
		/// </summary>
		[global::Android.Runtime.Register ("listCerts", "()Lcn/alrilix/selrolio/CertSet;", "GetListCertsHandler")]
		public virtual unsafe global::CN.Alrilix.Selrolio.CertSet ListCerts ()
		{
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("listCerts.()Lcn/alrilix/selrolio/CertSet;", this, null);
			return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Converts the returned Java String array into a new managed string[], and
		/// TransferLocalRef releases the Java reference.
		/// </summary>
		[global::Android.Runtime.Register ("listStore", "()[Ljava/lang/String;", "")]
		public static unsafe string[] ListStore ()
		{
			global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("listStore.()[Ljava/lang/String;", null);
			return (string[]) JNIEnv.GetArray (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (string));
		}

	}
}
