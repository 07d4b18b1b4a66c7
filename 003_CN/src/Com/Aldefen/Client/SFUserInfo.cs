/*
 * Managed peer for the Java class com/aldefen/client/SFUserInfo with no exposed fields or methods.
 * Its JNI members table ties the type to that class. The only constructor takes a handle and is
 * protected, so instances wrap Java objects that already exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Aldefen.Client {

	[global::Android.Runtime.Register ("com/aldefen/client/SFUserInfo", DoNotGenerateAcw=true)]
	public class SFUserInfo : global::Java.Lang.Object {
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

		protected SFUserInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/aldefen/client/SFUserInfo", typeof (SFUserInfo));
	}
}
