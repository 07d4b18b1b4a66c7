/*
 * Managed wrapper for the Java seal record cn/top/QR/sdk/e/SealDataModel. Its three string
 * properties read and write the Java object's fields directly through JNI, so no value is cached
 * on the managed side. The public parameterless constructor creates a new Java instance, and the
 * protected handle constructor wraps one that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Top.QR.Sdk.E {

	[global::Android.Runtime.Register ("cn/top/QR/sdk/e/SealDataModel", DoNotGenerateAcw=true)]
	public class SealDataModel : global::Java.Lang.Object {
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

		protected SealDataModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/top/QR/sdk/e/SealDataModel", typeof (SealDataModel));

		[Register ("sealID")]
		public string SealID {
			get {
				// The field is looked up by name and type descriptor. The local reference it
				// returns is handed to GetString, which releases it.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("sealID.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A temporary Java string is created for the write, and its local reference is
				// deleted in finally even if SetValue throws. The field keeps its own reference to
				// the string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("sealID.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("sealName")]
		public string SealName {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("sealName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("sealName.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("sealImgBase64")]
		public string SealImgBase64 {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("sealImgBase64.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("sealImgBase64.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register (".ctor", "()V", "")]
		public unsafe SealDataModel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, for example when the Java side created this peer, no
			// second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is bound to this peer between starting and finishing creation, so the ()V
			// constructor called in FinishCreateInstance runs on this object.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
