/*
 * Lets .NET code create and inspect the Java exception class cn/alrilix/selrolio/CertApiException
 * through JNI. Every member goes through the shared static _members table. The two public
 * constructors create a new Java object and bind it to this wrapper, the internal handle
 * constructor wraps one that already exists, and ErrCode calls the Java getter.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace CN.Alrilix.Selrolio {

	// Metadata.xml XPath class reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='CertApiException']"
	[global::Android.Runtime.Register ("cn/alrilix/selrolio/CertApiException", DoNotGenerateAcw=true)]
	public sealed class CertApiException : global::Java.Lang.Exception {
		internal static IntPtr class_ref {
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

		internal CertApiException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Caches the JNI class and the method IDs, looked up by name plus signature, for every
		/// member of this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/alrilix/selrolio/CertApiException", typeof (CertApiException));

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='CertApiException']/method[@name='getErrCode' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer ErrCode {
			[Register ("getErrCode", "()Ljava/lang/Integer;", "")]
			get {
				const string __id = "getErrCode.()Ljava/lang/Integer;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// TransferLocalRef gives the returned local reference to the wrapper, so none
					// is left to delete; the result is a boxed Integer object, not an int.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='CertApiException']/constructor[@name='CertApiException' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe CertApiException (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and is being bound, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Order matters: the object is started, bound by SetHandle, then finished.
				// GetType() lets a managed subclass get its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='CertApiException']/constructor[@name='CertApiException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(ILjava/lang/Throwable;)V", "")]
		public unsafe CertApiException (int p0, global::Java.Lang.Throwable p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/Throwable;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/Throwable;)V", this, __args);
			} finally {
				// Keeps the cause wrapper reachable until the JNI call ends, so its handle is not
				// released while Java reads it.
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}
