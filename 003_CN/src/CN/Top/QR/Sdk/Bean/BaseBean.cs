/*
 * Managed peer for the Java class cn/top/QR/sdk/bean/BaseBean with no members of its own. Its JNI
 * members table ties the type to that Java class for runtime lookups, and the handle constructor
 * wraps an existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Top.QR.Sdk.Bean {

	[global::Android.Runtime.Register ("cn/top/QR/sdk/bean/BaseBean", DoNotGenerateAcw=true)]
	public class BaseBean : global::Java.Lang.Object {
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

		protected BaseBean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/top/QR/sdk/bean/BaseBean", typeof (BaseBean));
	}
}
