/*
 * Wraps the Java class cn/alrilix/selrolio/Csr so managed code can build one from a byte array or
 * a string and read back its subject, Base64 and PEM texts as managed strings. Every constructor
 * and method looks up its Java class and method ids through the single static _members table. A
 * constructor creates the Java object and binds its handle to this managed peer, and the three
 * string methods act on that bound Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Alrilix.Selrolio {

	// Metadata.xml XPath class reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Csr']"
	[global::Android.Runtime.Register ("cn/alrilix/selrolio/Csr", DoNotGenerateAcw=true)]
	public sealed class Csr : global::Java.Lang.Object {


		/// <summary>
		/// Gives code elsewhere in this assembly the raw JNI class handle, read from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's member table, so inherited Java.Lang.Object calls resolve
		/// against cn/alrilix/selrolio/Csr.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's JNI class and its managed type,
		/// both read from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}




		/// <summary>
		/// Wraps an existing Java object handle instead of creating a new one; transfer tells the
		/// base constructor how to treat that reference.
		/// </summary>
		internal Csr (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Csr']/constructor[@name='Csr' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe Csr (byte[] p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already bound a Java object, so the
			// creation steps below are skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Copies p0 into a new Java byte array held by a local reference; for three bytes the
			// Java side gets its own byte[3].
			global::System.IntPtr local_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (local_p0);
				// StartCreateInstance runs the Java ([B)V constructor, and SetHandle must bind the
				// result before FinishCreateInstance completes the binding on this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Copies the Java array back into p0, so any bytes the Java constructor changed
				// reach the caller, then frees the local reference; a null p0 skips both steps.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (local_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_p0);
				}
				// Keeps p0 reachable until the JNI work with its contents has finished.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Csr']/constructor[@name='Csr' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Csr (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java string under a local reference, which the finally block deletes
			// whether or not construction throws.
			global::System.IntPtr local_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (local_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Csr']/method[@name='subject' and count(parameter)=0]"
		[global::Android.Runtime.Register ("subject", "()Ljava/lang/String;", "")]
		public unsafe string? Subject ()
		{
			// GetString turns the returned local reference into a managed string and releases it,
			// as TransferLocalRef directs; a null Java result gives null.
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("subject.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Csr']/method[@name='toBase64' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toBase64", "()Ljava/lang/String;", "")]
		public unsafe string? ToBase64 ()
		{
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("toBase64.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='Csr']/method[@name='toPem' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toPem", "()Ljava/lang/String;", "")]
		public unsafe string? ToPem ()
		{
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("toPem.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Built once when the class is first used and shared by every instance; it ties the Java
		/// class name to the managed Csr type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("cn/alrilix/selrolio/Csr", typeof (Csr));

	}
}
