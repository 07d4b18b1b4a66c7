/*
 * Wraps the Java class cn/alrilix/selrolio/CertSet so C# code can build and query it, forwarding
 * every call over JNI through the shared _members table. Two constructors create a new Java
 * instance from a managed Certificate or string array. The internal handle constructor lets the
 * runtime wrap a Java object that already exists. Each query method calls the matching Java method
 * on this instance and returns the resulting CertSet as a wrapper, so queries can be chained. Get
 * and Size read one entry and the count, and the managed side keeps no state beyond the Java
 * handle.
 */
using System;

namespace CN.Alrilix.Selrolio {
	/// <summary>
	/// <para>CertSet类用于保存Certificate对象集合，可从Certstore中搜索符合条件的CertSet。 </para>
	/// </summary>
	/// <java-name>
	/// cn/alrilix/selrolio/CertSet
	/// </java-name>
	[global::Android.Runtime.Register ("cn/alrilix/selrolio/CertSet", DoNotGenerateAcw=true)]
	public sealed class CertSet : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class by its JNI name and caches method ids keyed by the "name.signature"
		/// strings used below. A signature string that differs from the Java declaration is found
		/// only when that member is first called, not at compile time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("cn/alrilix/selrolio/CertSet", typeof (global::CN.Alrilix.Selrolio.CertSet));

		/// <summary>
		/// JNI handle of the Java class, resolved through _members; the new modifier hides the base
		/// member of the same name.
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
		/// ThresholdClass and ThresholdType give the class handle and managed type that the runtime
		/// compares with an instance's real type when choosing how to dispatch. Both come from
		/// _members, so they always describe CertSet itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java CertSet it already holds, such as each result of
		/// GetObject below; transfer says whether this wrapper takes over the given reference.
		/// </summary>
		internal CertSet (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java CertSet from a Certificate array; Java receives a fresh Java array
		/// built from p0, not p0 itself.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "([Lcn/alrilix/selrolio/Certificate;)V", "")]
		public unsafe CertSet (global::CN.Alrilix.Selrolio.Certificate[] p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this managed peer is only
			// being attached to it, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies p0 into a new Java array held as a local reference, which the finally block
			// must release.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// StartCreateInstance allocates the Java object and SetHandle makes this wrapper
				// own it before FinishCreateInstance runs the Java constructor. The peer therefore
				// has a handle before constructor code can reach it.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("([Lcn/alrilix/selrolio/Certificate;)V", GetType (), __args);
				SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Lcn/alrilix/selrolio/Certificate;)V", this, __args);
			} finally {
				if (p0 != null) {
					// Copies the Java array back into p0 so the caller sees any element Java
					// replaced, then frees the local reference; both steps are skipped when p0 is
					// null.
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}

				// Keeps p0 reachable until the JNI call and the copy-back have finished.
				global::System.GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Same steps as the Certificate array constructor, with p0 marshalled as a Java String
		/// array and copied back afterwards.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "([Ljava/lang/String;)V", "")]
		public unsafe CertSet (string[] p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("([Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Ljava/lang/String;)V", this, __args);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}

				global::System.GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// Sends p0, converted to a Java string, to Java byIssuer on this set and wraps the
		/// returned CertSet; this set's own handle is left unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("byIssuer", "(Ljava/lang/String;)Lcn/alrilix/selrolio/CertSet;", "")]
		public unsafe global::CN.Alrilix.Selrolio.CertSet ByIssuer (string p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Abstract-style invocation always dispatches virtually on the Java object, which
				// fits a sealed wrapper that has no managed overrides.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("byIssuer.(Ljava/lang/String;)Lcn/alrilix/selrolio/CertSet;", this, __args);
				// Takes ownership of the returned local reference; a null Java result gives null,
				// so a chained call on it throws NullReferenceException.
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if Java throws, so the temporary string reference is never leaked.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// Int overload of byKeyUsage; p0 goes by value, so there is nothing to release and no
		/// finally block.
		/// </summary>
		[global::Android.Runtime.Register ("byKeyUsage", "(I)Lcn/alrilix/selrolio/CertSet;", "")]
		public unsafe global::CN.Alrilix.Selrolio.CertSet ByKeyUsage (int p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("byKeyUsage.(I)Lcn/alrilix/selrolio/CertSet;", this, __args);
			return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// String-array overload of byKeyUsage; p0 is copied into a Java array and back as in the
		/// constructors, and the managed argument type alone picks which overload runs.
		/// </summary>
		[global::Android.Runtime.Register ("byKeyUsage", "([Ljava/lang/String;)Lcn/alrilix/selrolio/CertSet;", "")]
		public unsafe global::CN.Alrilix.Selrolio.CertSet ByKeyUsage (string[] p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("byKeyUsage.([Ljava/lang/String;)Lcn/alrilix/selrolio/CertSet;", this, __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}

				global::System.GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// Same string marshalling as ByIssuer, sending p0 to Java bySerialnumber.
		/// </summary>
		[global::Android.Runtime.Register ("bySerialnumber", "(Ljava/lang/String;)Lcn/alrilix/selrolio/CertSet;", "")]
		public unsafe global::CN.Alrilix.Selrolio.CertSet BySerialnumber (string p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("bySerialnumber.(Ljava/lang/String;)Lcn/alrilix/selrolio/CertSet;", this, __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// Same string marshalling as ByIssuer, sending p0 to Java bySubject.
		/// </summary>
		[global::Android.Runtime.Register ("bySubject", "(Ljava/lang/String;)Lcn/alrilix/selrolio/CertSet;", "")]
		public unsafe global::CN.Alrilix.Selrolio.CertSet BySubject (string p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("bySubject.(Ljava/lang/String;)Lcn/alrilix/selrolio/CertSet;", this, __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		/// <summary>
		/// Passes null as the argument block because this Java signature takes no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("byValidity", "()Lcn/alrilix/selrolio/CertSet;", "")]
		public unsafe global::CN.Alrilix.Selrolio.CertSet ByValidity ()
		{
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("byValidity.()Lcn/alrilix/selrolio/CertSet;", this, null);
			return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// p0 is already a Java peer, so its handle is passed directly, and a null p0 becomes a
		/// Java null instead of throwing here.
		/// </summary>
		[global::Android.Runtime.Register ("byValidity", "(Ljava/util/Date;)Lcn/alrilix/selrolio/CertSet;", "")]
		public unsafe global::CN.Alrilix.Selrolio.CertSet ByValidity (global::Java.Util.Date p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("byValidity.(Ljava/util/Date;)Lcn/alrilix/selrolio/CertSet;", this, __args);
				return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Stops p0 from being collected, which would release its Java reference, before
				// the call returns.
				global::System.GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// Calls Java forEncrypt with no arguments and wraps the set it returns.
		/// </summary>
		[global::Android.Runtime.Register ("forEncrypt", "()Lcn/alrilix/selrolio/CertSet;", "")]
		public unsafe global::CN.Alrilix.Selrolio.CertSet ForEncrypt ()
		{
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("forEncrypt.()Lcn/alrilix/selrolio/CertSet;", this, null);
			return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Calls Java forSign with no arguments and wraps the set it returns.
		/// </summary>
		[global::Android.Runtime.Register ("forSign", "()Lcn/alrilix/selrolio/CertSet;", "")]
		public unsafe global::CN.Alrilix.Selrolio.CertSet ForSign ()
		{
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("forSign.()Lcn/alrilix/selrolio/CertSet;", this, null);
			return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.CertSet> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Passes the index p0 unchanged to Java get; no range check is made on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("get", "(I)Lcn/alrilix/selrolio/Certificate;", "")]
		public unsafe global::CN.Alrilix.Selrolio.Certificate Get (int p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("get.(I)Lcn/alrilix/selrolio/Certificate;", this, __args);
			return global::Java.Lang.Object.GetObject<global::CN.Alrilix.Selrolio.Certificate> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Reads the count from Java size() on every call; nothing is cached here.
		/// </summary>
		[global::Android.Runtime.Register ("size", "()I", "")]
		public unsafe int Size ()
		{
			int __result = _members.InstanceMethods.InvokeAbstractInt32Method ("size.()I", this, null);
			return __result;
		}

	}
}
