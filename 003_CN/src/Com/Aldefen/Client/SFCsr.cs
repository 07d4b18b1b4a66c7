/*
 * Wraps the Java SFCsr class, built from either a byte array or a string, and exposes two
 * read-only string properties, Base64 and Subject, read from Java. Construction and reads go
 * through the shared _members table. A connector and n_ method for each property let a managed
 * subclass override it so Java reads reach the override.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Aldefen.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCsr']"
	[Register ("com/aldefen/client/SFCsr", DoNotGenerateAcw=true)]
	public class SFCsr : Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SFCsr (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/aldefen/client/SFCsr", typeof (SFCsr));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCsr']/constructor[@name='SFCsr' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe SFCsr (byte[]? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means Java created the object first and this managed peer is being
			// attached, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte array; a null p0 passes a null array.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				if (p0 != null) {
					// After the constructor, copies the Java array back into p0 so any changes
					// Java made are visible, then frees the array reference. This is skipped when
					// p0 was null, since no array was created.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}

				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCsr']/constructor[@name='SFCsr' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe SFCsr (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A null string becomes a zero handle; the reference is deleted in finally whether or
			// not construction succeeds.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate letting a managed override of Base64 answer Java calls to getBase64.
		/// </summary>
		static Delegate cb_getBase64;
#pragma warning disable 0169
		static Delegate GetGetBase64Handler ()
		{
			if (cb_getBase64 == null)
				cb_getBase64 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBase64);
			return cb_getBase64;
		}

		/// <summary>
		/// Reads Base64 from the managed object; NewString returns a local reference that Java
		/// takes over, or zero for null.
		/// </summary>
		static IntPtr n_GetBase64 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldefen.Client.SFCsr __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCsr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Base64);
		}
#pragma warning restore 0169

		static Delegate cb_getSubject;
#pragma warning disable 0169
		static Delegate GetGetSubjectHandler ()
		{
			if (cb_getSubject == null)
				cb_getSubject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubject);
			return cb_getSubject;
		}

		static IntPtr n_GetSubject (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldefen.Client.SFCsr __this = global::Java.Lang.Object.GetObject<global::Com.Aldefen.Client.SFCsr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same as n_GetBase64, but for Subject.
			return JNIEnv.NewString (__this.Subject);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCsr']/method[@name='getBase64' and count(parameter)=0]"
		public virtual unsafe string? Base64 {
			[Register ("getBase64", "()Ljava/lang/String;", "GetGetBase64Handler")]
			get {
				const string __id = "getBase64.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to a managed string and frees the local
				// reference; a null Java string yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldefen.client']/class[@name='SFCsr']/method[@name='getSubject' and count(parameter)=0]"
		public virtual unsafe string? Subject {
			[Register ("getSubject", "()Ljava/lang/String;", "GetGetSubjectHandler")]
			get {
				const string __id = "getSubject.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same conversion as Base64, using the getSubject method ID.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
