/*
 * Wraps an existing Java class as a managed peer, so C# code can build it from a Context and a
 * string array, read its size, call its query methods and fetch single SFCertificate items. Each
 * public member turns its arguments into JNI values and calls the Java method named in its
 * Register attribute through the shared _members table. It then wraps the returned local reference
 * as a managed object. Each static n_ method runs the other way: when Java calls a method that a
 * managed subclass overrides, it finds the managed peer for the Java handle, calls the virtual
 * member and returns a local reference. The Get...Handler methods create those callback delegates
 * on first use and cache them in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Aldefen.Client {

	/// <summary>
	/// Binds this type to the Java class path. DoNotGenerateAcw means no Android callable wrapper
	/// is produced for it, so that Java class must already exist at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/aldefen/client/SFCertSet", DoNotGenerateAcw=true)]
	public class SFCertSet : global::Java.Lang.Object {

		/// <summary>
		/// Hands the base Java.Lang.Object the same member table this class uses, so inherited
		/// calls resolve against this Java class and not a parent one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Hides the base member of the same name and exposes the JNI class handle held by the
		/// shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the base class compare an instance's runtime type
		/// with this exact type when it decides how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when it wraps a Java object that already exists, for example in the
		/// GetObject calls below. transfer states whether the wrapper takes over javaReference.
		/// </summary>
		protected SFCertSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per type, shared by all instances. Each member below looks up its Java method
		/// through it, keyed by a "name.signature" string, so those strings must match the Java
		/// class exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/aldefen/client/SFCertSet", typeof (SFCertSet));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/constructor[@name='SFCertSet' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String...']]"
		[Register (".ctor", "(Landroid/content/Context;[Ljava/lang/String;)V", "")]
		[global::System.CLSCompliant (false)]
		public unsafe SFCertSet (global::Android.Content.Context p0, string[] p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, as when the runtime builds
			// this peer for a Java-side instance. Going on would create a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed strings into a new Java String[] local reference. The finally
			// block below releases it.
			var native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				// Two slots, in the order of the JNI signature: the Context first, then the
				// String[].
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Context is sent as a null Java reference, not as an error.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// Passing GetType() lets the runtime create the Java object for a managed subclass
				// when one is being constructed, not only for this exact type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;[Ljava/lang/String;)V", GetType (), __args);
				// The peer takes over the local reference returned above, so the code must not
				// delete it. The handle is set before FinishCreateInstance, so the managed peer is
				// attached by the time the Java constructor finishes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;[Ljava/lang/String;)V", this, __args);
			} finally {
				// Copies the Java array's contents back into p1, so the caller sees any change
				// made on the Java side. It then frees the local array reference. Both steps are
				// skipped when p1 is null.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}

				// Keeps p0 and p1 reachable until the JNI work is done, so their Java objects
				// cannot be collected or released while a call is still using them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached callback for getSize. It stays null until the runtime first asks for the handler.
		/// </summary>
		static Delegate cb_getSize;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Size. The runtime calls it when it registers native
		/// methods for a managed subclass, and it builds the delegate only once.
		/// </summary>
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSize);
			return cb_getSize;
		}

		/// <summary>
		/// Java-to-managed path for getSize. DoNotTransfer is used because the JNI caller still
		/// owns native__this.
		/// </summary>
		static int n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch, so a managed subclass override of Size gives the value Java
			// receives.
			return __this.Size;
		}
#pragma warning restore 0169

		public virtual unsafe int Size {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='getSize' and count(parameter)=0]"
			[Register ("getSize", "()I", "GetGetSizeHandler")]
			get {
				const string __id = "getSize.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback for byIssuer(String). The handler and callback pair follows the same
		/// pattern as getSize.
		/// </summary>
		static Delegate cb_byIssuer_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetByIssuer_Ljava_lang_String_Handler ()
		{
			if (cb_byIssuer_Ljava_lang_String_ == null)
				cb_byIssuer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ByIssuer_Ljava_lang_String_);
			return cb_byIssuer_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns the Java string into a managed string and calls the virtual ByIssuer. It returns
		/// the result as a new local reference, which JNI hands back to the Java caller.
		/// </summary>
		static IntPtr n_ByIssuer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Client.SFCertSet __ret = __this.ByIssuer (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='byIssuer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("byIssuer", "(Ljava/lang/String;)Lcom/aldefen/client/SFCertSet;", "GetByIssuer_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Aldefen.Client.SFCertSet ByIssuer (string p0)
		{
			// Lookup key in "name.signature" form. If it does not match the Java method exactly,
			// the lookup fails at call time, not at build time.
			const string __id = "byIssuer.(Ljava/lang/String;)Lcom/aldefen/client/SFCertSet;";
			// A new local Java string reference. The finally block deletes it, so repeated calls
			// do not fill the JNI local reference table.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper. GetObject
				// may hand back an existing managed peer for the same Java object, not always a
				// new one.
				return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback cache for byIssuerTwo, kept separately because each Java method needs its own
		/// registered delegate.
		/// </summary>
		static Delegate cb_byIssuerTwo_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetByIssuerTwo_Ljava_lang_String_Handler ()
		{
			if (cb_byIssuerTwo_Ljava_lang_String_ == null)
				cb_byIssuerTwo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ByIssuerTwo_Ljava_lang_String_);
			return cb_byIssuerTwo_Ljava_lang_String_;
		}

		/// <summary>
		/// Same reverse flow as n_ByIssuer, routed to the virtual ByIssuerTwo.
		/// </summary>
		static IntPtr n_ByIssuerTwo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Client.SFCertSet __ret = __this.ByIssuerTwo (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='byIssuerTwo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("byIssuerTwo", "(Ljava/lang/String;)Lcom/aldefen/client/SFCertSet;", "GetByIssuerTwo_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Aldefen.Client.SFCertSet ByIssuerTwo (string p0)
		{
			// Same string-in, set-out flow as ByIssuer. Only the Java method name differs, so the
			// __id and Register values must both match byIssuerTwo.
			const string __id = "byIssuerTwo.(Ljava/lang/String;)Lcom/aldefen/client/SFCertSet;";
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback cache for the int overload of byKeyUsage. The string[] overload has its own
		/// field below because its JNI signature differs.
		/// </summary>
		static Delegate cb_byKeyUsage_I;
#pragma warning disable 0169
		static Delegate GetByKeyUsage_IHandler ()
		{
			if (cb_byKeyUsage_I == null)
				cb_byKeyUsage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ByKeyUsage_I);
			return cb_byKeyUsage_I;
		}

		/// <summary>
		/// The int arrives from Java by value, so there is no reference to convert or free.
		/// </summary>
		static IntPtr n_ByKeyUsage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Client.SFCertSet __ret = __this.ByKeyUsage (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='byKeyUsage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("byKeyUsage", "(I)Lcom/aldefen/client/SFCertSet;", "GetByKeyUsage_IHandler")]
		public virtual unsafe global::Com.Aldefen.Client.SFCertSet ByKeyUsage (int p0)
		{
			// The int is passed directly as a JNI value. No local reference is created, so this
			// method needs no try or finally.
			const string __id = "byKeyUsage.(I)Lcom/aldefen/client/SFCertSet;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for byKeyUsage(String[]). It shares the Java name byKeyUsage with the int
		/// overload but is registered under a different signature.
		/// </summary>
		static Delegate cb_byKeyUsage_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetByKeyUsage_arrayLjava_lang_String_Handler ()
		{
			if (cb_byKeyUsage_arrayLjava_lang_String_ == null)
				cb_byKeyUsage_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ByKeyUsage_arrayLjava_lang_String_);
			return cb_byKeyUsage_arrayLjava_lang_String_;
		}

		static IntPtr n_ByKeyUsage_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a new managed string[] so the override receives ordinary
			// managed strings.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			global::Com.Aldefen.Client.SFCertSet __ret = __this.ByKeyUsage (p0);
			var __r = JNIEnv.ToLocalJniHandle (__ret);
			// After the override runs, copies its array contents back into the Java array, so the
			// Java caller sees any change made in managed code.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __r;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='byKeyUsage' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
		[Register ("byKeyUsage", "([Ljava/lang/String;)Lcom/aldefen/client/SFCertSet;", "GetByKeyUsage_arrayLjava_lang_String_Handler")]
		[global::System.CLSCompliant (false)]
		public virtual unsafe global::Com.Aldefen.Client.SFCertSet ByKeyUsage (string[] p0)
		{
			// A distinct __id from the int overload, because the lookup key includes the signature
			// and not only the name.
			const string __id = "byKeyUsage.([Ljava/lang/String;)Lcom/aldefen/client/SFCertSet;";
			// The array is copied into a new Java String[] for the call. The finally block copies
			// it back into p0 and frees it.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}

				// Keeps p0 alive until the copy-back and the delete are finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Callback cache for bySerialnumber. The shape is the same as byIssuer: a string in, an
		/// SFCertSet out.
		/// </summary>
		static Delegate cb_bySerialnumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBySerialnumber_Ljava_lang_String_Handler ()
		{
			if (cb_bySerialnumber_Ljava_lang_String_ == null)
				cb_bySerialnumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_BySerialnumber_Ljava_lang_String_);
			return cb_bySerialnumber_Ljava_lang_String_;
		}

		static IntPtr n_BySerialnumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Client.SFCertSet __ret = __this.BySerialnumber (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='bySerialnumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("bySerialnumber", "(Ljava/lang/String;)Lcom/aldefen/client/SFCertSet;", "GetBySerialnumber_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Aldefen.Client.SFCertSet BySerialnumber (string p0)
		{
			// Key for bySerialnumber. The local string reference made below is deleted in the
			// finally block whether or not the call throws.
			const string __id = "bySerialnumber.(Ljava/lang/String;)Lcom/aldefen/client/SFCertSet;";
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback cache for bySubject, with the same string-in, set-out shape.
		/// </summary>
		static Delegate cb_bySubject_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBySubject_Ljava_lang_String_Handler ()
		{
			if (cb_bySubject_Ljava_lang_String_ == null)
				cb_bySubject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_BySubject_Ljava_lang_String_);
			return cb_bySubject_Ljava_lang_String_;
		}

		static IntPtr n_BySubject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Client.SFCertSet __ret = __this.BySubject (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='bySubject' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("bySubject", "(Ljava/lang/String;)Lcom/aldefen/client/SFCertSet;", "GetBySubject_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Aldefen.Client.SFCertSet BySubject (string p0)
		{
			// Key for bySubject. Argument handling and cleanup match ByIssuer.
			const string __id = "bySubject.(Ljava/lang/String;)Lcom/aldefen/client/SFCertSet;";
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback cache for the no-argument byValidity. The Date overload keeps its own field.
		/// </summary>
		static Delegate cb_byValidity;
#pragma warning disable 0169
		static Delegate GetByValidityHandler ()
		{
			if (cb_byValidity == null)
				cb_byValidity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ByValidity);
			return cb_byValidity;
		}

		static IntPtr n_ByValidity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Client.SFCertSet __ret = __this.ByValidity ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='byValidity' and count(parameter)=0]"
		[Register ("byValidity", "()Lcom/aldefen/client/SFCertSet;", "GetByValidityHandler")]
		public virtual unsafe global::Com.Aldefen.Client.SFCertSet ByValidity ()
		{
			// The signature takes no arguments, so null stands in for the argument array.
			const string __id = "byValidity.()Lcom/aldefen/client/SFCertSet;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for byValidity(Date).
		/// </summary>
		static Delegate cb_byValidity_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetByValidity_Ljava_util_Date_Handler ()
		{
			if (cb_byValidity_Ljava_util_Date_ == null)
				cb_byValidity_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ByValidity_Ljava_util_Date_);
			return cb_byValidity_Ljava_util_Date_;
		}

		static IntPtr n_ByValidity_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The trailing ! only silences the nullable warning. A null Java Date still reaches
			// ByValidity as null.
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Aldefen.Client.SFCertSet __ret = __this.ByValidity (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='byValidity' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("byValidity", "(Ljava/util/Date;)Lcom/aldefen/client/SFCertSet;", "GetByValidity_Ljava_util_Date_Handler")]
		public virtual unsafe global::Com.Aldefen.Client.SFCertSet ByValidity (global::Java.Util.Date p0)
		{
			// The Date overload of byValidity. It is told apart from the no-argument form only by
			// the signature in this key.
			const string __id = "byValidity.(Ljava/util/Date;)Lcom/aldefen/client/SFCertSet;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Date is passed by its existing handle, and null becomes a null reference. No
				// new reference is created here, so the finally block has nothing to delete.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0's Java object reachable until the call returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Callback cache for forEncrypt, a no-argument method that returns an SFCertSet.
		/// </summary>
		static Delegate cb_forEncrypt;
#pragma warning disable 0169
		static Delegate GetForEncryptHandler ()
		{
			if (cb_forEncrypt == null)
				cb_forEncrypt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ForEncrypt);
			return cb_forEncrypt;
		}

		static IntPtr n_ForEncrypt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Client.SFCertSet __ret = __this.ForEncrypt ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='forEncrypt' and count(parameter)=0]"
		[Register ("forEncrypt", "()Lcom/aldefen/client/SFCertSet;", "GetForEncryptHandler")]
		public virtual unsafe global::Com.Aldefen.Client.SFCertSet ForEncrypt ()
		{
			// Same no-argument call as ByValidity(). The result is wrapped with TransferLocalRef.
			const string __id = "forEncrypt.()Lcom/aldefen/client/SFCertSet;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for forSign, the same shape as forEncrypt.
		/// </summary>
		static Delegate cb_forSign;
#pragma warning disable 0169
		static Delegate GetForSignHandler ()
		{
			if (cb_forSign == null)
				cb_forSign = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ForSign);
			return cb_forSign;
		}

		static IntPtr n_ForSign (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Aldefen.Client.SFCertSet __ret = __this.ForSign ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='forSign' and count(parameter)=0]"
		[Register ("forSign", "()Lcom/aldefen/client/SFCertSet;", "GetForSignHandler")]
		public virtual unsafe global::Com.Aldefen.Client.SFCertSet ForSign ()
		{
			// Differs from ForEncrypt only in the Java method it names.
			const string __id = "forSign.()Lcom/aldefen/client/SFCertSet;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for getCert(int). It returns an SFCertificate rather than a set.
		/// </summary>
		static Delegate cb_getCert_I;
#pragma warning disable 0169
		static Delegate GetGetCert_IHandler ()
		{
			if (cb_getCert_I == null)
				cb_getCert_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetCert_I);
			return cb_getCert_I;
		}

		static IntPtr n_GetCert_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Aldefen.Client.SFCertSet __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's SFCertificate goes back to Java as a new local reference.
			global::Com.Aldefen.Client.SFCertificate __ret = __this.GetCert (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCertSet']/method[@name='getCert' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCert", "(I)Lcom/aldefen/client/SFCertificate;", "GetGetCert_IHandler")]
		public virtual unsafe global::Com.Aldefen.Client.SFCertificate GetCert (int p0)
		{
			// p0 is sent to Java as a plain int. No range check happens on this side, so the
			// meaning and valid range of the index are up to the Java method.
			const string __id = "getCert.(I)Lcom/aldefen/client/SFCertificate;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the result as SFCertificate, not SFCertSet, matching the return type in the
			// JNI signature.
			return global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCertificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
