/*
 * Exposes a Java class to C# through JNI: a constructor plus static calls, each of which builds
 * JNI arguments from managed values, invokes the Java static method of the same name, and releases
 * what it created. Every call goes through the shared _members table, which resolves a Java method
 * from a "name.descriptor" key, so each key must match the Java signature exactly. Strings and
 * byte arrays become JNI local references, which a finally block deletes even when the call
 * throws. Callback objects are passed by handle and kept alive with GC.KeepAlive until the call
 * returns. Apart from CurrentUserID, CheckUserActiveStatus, CheckUserHasCert and SetMode, every
 * method returns nothing and takes a callback as its last parameter, so any result it produces has
 * to come through that object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Top.QR.Sdk.Main {
	/// <summary>
	/// Binds this managed type to the named Java class; DoNotGenerateAcw means no Java callable
	/// wrapper is produced for it, because the Java class already exists on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("cn/top/QR/sdk/main/SFQRCodeSignSDK", DoNotGenerateAcw=true)]
	public class SFQRCodeSignSDK : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI class handle of the bound Java class, read from the shared peer table; the new
		/// modifier hides the member of the same name in Java.Lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table, so calls the base makes through it
		/// resolve against this Java class and not against java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance's class against this handle to tell whether the object
		/// is exactly this bound class or a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; a managed subclass has a runtime type that
		/// differs from this value.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the given reference or only borrows it.
		/// </summary>
		protected SFQRCodeSignSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// This was originally a constructor
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::Java.Interop.JniConstructor]
		public unsafe SFQRCodeSignSDK ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, for example when the
			// runtime builds the wrapper for an existing object, so creating a second one here
			// would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// JNI descriptor for a constructor with no parameters and no return value.
			const string __id = "()V";

			// Passing GetType() lets a managed subclass get an instance of its own Java type
			// instead of a plain instance of this class.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// TransferLocalRef makes the wrapper take ownership of the new local reference; the
			// handle has to be set before FinishCreateInstance, which receives this.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same descriptor and no arguments; if this step
			// throws, the handle set above is already attached to the wrapper.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// This was originally a property
		public static unsafe global::System.String CurrentUserID {
			// This was originally the getter
			[global::Android.Runtime.Register ("getCurrentUserID", "()Ljava/lang/String;", "")]
			get {
				// The key is the Java name followed by its descriptor: no parameters, returns
				// java.lang.String.
				const string __id = "getCurrentUserID.()Ljava/lang/String;";
				try {
					// Arguments are null because the Java getter takes none; the result comes back
					// as a local object reference.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetString converts the Java string to a managed string, and TransferLocalRef
					// releases the local reference in the same step, so the empty finally has
					// nothing to clean up.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("authorizeSwitchDeviceStatus", "(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V", "")]
		public static unsafe void AuthorizeSwitchDeviceStatus (global::System.String p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQRCommonCallBack p2)
		{
			// Descriptor of two strings and a QRCommonCallBack returning void; if it does not
			// match the Java method exactly, the lookup inside InvokeVoidMethod fails when called.
			const string __id = "authorizeSwitchDeviceStatus.(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V";
			// NewString creates a Java string as a local reference; it is released in finally,
			// because the JNI local reference table has a fixed capacity and a long-running thread
			// could exhaust it.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// One slot for each Java parameter, filled in the order the descriptor lists them;
				// a wrong order passes a value to the wrong parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A null callback is passed as a Java null; a non-null callback must be a
				// Java.Lang.Object, or the explicit cast throws InvalidCastException before any
				// Java code runs.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Static invocation, so no instance handle is involved; the method can be called
				// without constructing SFQRCodeSignSDK.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Deleting in finally frees both strings even when the Java call raises an
				// exception.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// KeepAlive keeps the callback's managed peer reachable until the call returns, so
				// its handle cannot be collected while Java is still using it.
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("bindUser", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V", "")]
		public static unsafe void BindUser (global::System.String p0, global::System.String p1, global::System.String p2, global::CN.Top.QR.Sdk.Callback.IQRCommonCallBack p3)
		{
			// Three strings plus a callback; each string gets its own local reference, and its own
			// delete below.
			const string __id = "bindUser.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				// Four slots: the three strings at indexes 0 to 2 and the callback at 3, matching
				// the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// All three string references are released, in the same order they were created.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p3);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("changeUserPinWithOriginPin", "(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V", "")]
		public static unsafe void ChangeUserPinWithOriginPin (global::System.String p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQRCommonCallBack p2)
		{
			// Same argument shape and cleanup as AuthorizeSwitchDeviceStatus: two strings and a
			// QRCommonCallBack.
			const string __id = "changeUserPinWithOriginPin.(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("checkNewDeviceOperateStatus", "(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRChangeDeviceStatusCallBack;)V", "")]
		public static unsafe void CheckNewDeviceOperateStatus (global::System.String p0, global::CN.Top.QR.Sdk.Callback.IQRChangeDeviceStatusCallBack p1)
		{
			// One string and a QRChangeDeviceStatusCallBack; the callback is not converted, only
			// its handle is passed.
			const string __id = "checkNewDeviceOperateStatus.(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRChangeDeviceStatusCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("checkUserActiveStatus", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool CheckUserActiveStatus (global::System.String p0)
		{
			// Descriptor ending in Z means the Java method returns a boolean, which is handed back
			// directly, with no callback involved.
			const string __id = "checkUserActiveStatus.(Ljava/lang/String;)Z";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The jboolean result is already converted to a managed bool when it comes back,
				// so it needs no release.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Runs after the return value has been captured, so the string is freed on both
				// the normal path and the exception path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("checkUserHasCert", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool CheckUserHasCert (global::System.String p0)
		{
			// Same pattern as CheckUserActiveStatus: one string in, the Java boolean result
			// returned directly.
			const string __id = "checkUserHasCert.(Ljava/lang/String;)Z";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("decryptQRCode", "(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRDencryptCallBack;)V", "")]
		public static unsafe void DecryptQRCode (global::System.String p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQRDencryptCallBack p2)
		{
			// Two strings and a QRDencryptCallBack; the callback type name is used here exactly as
			// the Java side spells it.
			const string __id = "decryptQRCode.(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRDencryptCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("encryptQRCode", "(Ljava/lang/String;Lcn/top/QR/sdk/callback/QREncryptCallBack;)V", "")]
		public static unsafe void EncryptQRCode (global::System.String p0, global::CN.Top.QR.Sdk.Callback.IQREncryptCallBack p1)
		{
			// One string and a QREncryptCallBack; only a single local reference needs to be
			// released.
			const string __id = "encryptQRCode.(Ljava/lang/String;Lcn/top/QR/sdk/callback/QREncryptCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("enrollCertWithPin", "(Ljava/lang/String;Ljava/lang/String;ILcn/top/QR/sdk/callback/QRGetCertListCallBack;)V", "")]
		public static unsafe void EnrollCertWithPin (global::System.String p0, global::System.String p1, int p2, global::CN.Top.QR.Sdk.Callback.IQRGetCertListCallBack p3)
		{
			const string __id = "enrollCertWithPin.(Ljava/lang/String;Ljava/lang/String;ILcn/top/QR/sdk/callback/QRGetCertListCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// An int is passed by value, so unlike the strings it creates no reference that
				// needs deleting.
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p3);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("getActiveCertInfo", "(Lcn/top/QR/sdk/callback/QRGetCertInfoCallBack;)V", "")]
		public static unsafe void GetActiveCertInfo (global::CN.Top.QR.Sdk.Callback.IQRGetCertInfoCallBack p0)
		{
			// The only argument is a callback, so no local references are created and the finally
			// block only keeps the callback alive.
			const string __id = "getActiveCertInfo.(Lcn/top/QR/sdk/callback/QRGetCertInfoCallBack;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("getActiveUserInfo", "(Lcn/top/QR/sdk/callback/QRGetUserInfoCallBack;)V", "")]
		public static unsafe void GetActiveUserInfo (global::CN.Top.QR.Sdk.Callback.IQRGetUserInfoCallBack p0)
		{
			// Same shape as GetActiveCertInfo, with a QRGetUserInfoCallBack.
			const string __id = "getActiveUserInfo.(Lcn/top/QR/sdk/callback/QRGetUserInfoCallBack;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("getHandSignImg", "(Lcn/top/QR/sdk/callback/QRSignCodeCallBack;)V", "")]
		public static unsafe void GetHandSignImg (global::CN.Top.QR.Sdk.Callback.IQRSignCodeCallBack p0)
		{
			// Takes only a QRSignCodeCallBack; nothing is converted, so nothing needs releasing.
			const string __id = "getHandSignImg.(Lcn/top/QR/sdk/callback/QRSignCodeCallBack;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("getSignSealList", "(Lcn/top/QR/sdk/callback/SealDataCallBack;)V", "")]
		public static unsafe void GetSignSealList (global::CN.Top.QR.Sdk.Callback.ISealDataCallBack p0)
		{
			// Takes only a SealDataCallBack, whose Java type has no QR prefix, as the descriptor
			// shows.
			const string __id = "getSignSealList.(Lcn/top/QR/sdk/callback/SealDataCallBack;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("getSwitchDeviceImgWithPin", "(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRChangeDeviceImgCallBack;)V", "")]
		public static unsafe void GetSwitchDeviceImgWithPin (global::System.String p0, global::CN.Top.QR.Sdk.Callback.IQRChangeDeviceImgCallBack p1)
		{
			// One string and a QRChangeDeviceImgCallBack, using the same single-string cleanup as
			// EncryptQRCode.
			const string __id = "getSwitchDeviceImgWithPin.(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRChangeDeviceImgCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("handleQrCode", "(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRHandleQrCodeCallBack;)V", "")]
		public static unsafe void HandleQrCode (global::System.String p0, global::CN.Top.QR.Sdk.Callback.IQRHandleQrCodeCallBack p1)
		{
			// One string and a QRHandleQrCodeCallBack.
			const string __id = "handleQrCode.(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRHandleQrCodeCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("makeSignSeal", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V", "")]
		public static unsafe void MakeSignSeal (global::System.String p0, global::System.String p1, global::System.String p2, global::CN.Top.QR.Sdk.Callback.IQRCommonCallBack p3)
		{
			// Three strings and a QRCommonCallBack, with the same four-slot layout as BindUser.
			const string __id = "makeSignSeal.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p3);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("messageActive", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QrActiveCallBack;)V", "")]
		public static unsafe void MessageActive (global::System.String p0, global::System.String p1, global::System.String p2, global::CN.Top.QR.Sdk.Callback.IQrActiveCallBack p3)
		{
			// Three strings and a QrActiveCallBack; note the lower-case r in the Java callback
			// type name, which the key must match.
			const string __id = "messageActive.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QrActiveCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p3);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("msa_decryptP7", "([BLjava/lang/String;Lcn/top/QR/sdk/callback/QRDencryptCallBack;)V", "")]
		public static unsafe void Msa_decryptP7 (byte[] p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQRDencryptCallBack p2)
		{
			// [B in the descriptor is a Java byte array, passed in the first position.
			const string __id = "msa_decryptP7.([BLjava/lang/String;Lcn/top/QR/sdk/callback/QRDencryptCallBack;)V";
			// NewArray copies the managed bytes into a new Java byte array held as a local
			// reference; Java works on this copy, not on the managed array.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Only a non-null managed array can receive data, so the copy-back and the delete
				// run only when one was passed. CopyArray writes the Java array back into p0, so
				// changes made by Java become visible; for example, if p0 is {1,2,3} and Java sets
				// element 0 to 9, p0 reads {9,2,3} after the call.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed array reachable until after the copy-back has finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("msa_decryptRaw", "([BLjava/lang/String;Lcn/top/QR/sdk/callback/QRDencryptCallBack;)V", "")]
		public static unsafe void Msa_decryptRaw (byte[] p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQRDencryptCallBack p2)
		{
			// Same byte array, string and QRDencryptCallBack layout, with the same copy-back of
			// the bytes, as Msa_decryptP7.
			const string __id = "msa_decryptRaw.([BLjava/lang/String;Lcn/top/QR/sdk/callback/QRDencryptCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Copy-back and delete are again tied to p0 being non-null.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("msa_encryptP7", "([BLjava/lang/String;Lcn/top/QR/sdk/callback/QREncryptCallBack;)V", "")]
		public static unsafe void Msa_encryptP7 (byte[] p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQREncryptCallBack p2)
		{
			// Byte array, string and QREncryptCallBack; the bytes are copied in before the call
			// and copied back after it.
			const string __id = "msa_encryptP7.([BLjava/lang/String;Lcn/top/QR/sdk/callback/QREncryptCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Any change Java makes to the array is written back into p0 here.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("msa_encryptRaw", "([BLcn/top/QR/sdk/callback/QREncryptCallBack;)V", "")]
		public static unsafe void Msa_encryptRaw (byte[] p0, global::CN.Top.QR.Sdk.Callback.IQREncryptCallBack p1)
		{
			// Byte array and QREncryptCallBack only, so the single local reference to release is
			// the array.
			const string __id = "msa_encryptRaw.([BLcn/top/QR/sdk/callback/QREncryptCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The array is the only converted argument here; there is no string reference to
				// free.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("msa_signP7", "([BLjava/lang/String;ZLjava/lang/String;Lcn/top/QR/sdk/callback/QRSignCodeCallBack;)V", "")]
		public static unsafe void Msa_signP7 (byte[] p0, global::System.String p1, bool p2, global::System.String p3, global::CN.Top.QR.Sdk.Callback.IQRSignCodeCallBack p4)
		{
			// The Z in the third position is a Java boolean, placed between two strings; there are
			// five slots in all.
			const string __id = "msa_signP7.([BLjava/lang/String;ZLjava/lang/String;Lcn/top/QR/sdk/callback/QRSignCodeCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			// The name follows the parameter position, so native_p3 belongs in slot 3, after the
			// boolean in slot 2.
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A bool is passed by value, so no reference is created for it.
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Copies any changes Java made to the byte array back into p0 before the reference
				// is deleted.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p0);
				GC.KeepAlive (p4);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("msa_signRaw", "([BLjava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRSignCodeCallBack;)V", "")]
		public static unsafe void Msa_signRaw (byte[] p0, global::System.String p1, global::System.String p2, global::CN.Top.QR.Sdk.Callback.IQRSignCodeCallBack p3)
		{
			// Byte array, two strings and a QRSignCodeCallBack; both strings and the array are
			// released afterwards.
			const string __id = "msa_signRaw.([BLjava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRSignCodeCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The copy-back happens before the delete, since the delete invalidates the Java
				// array's handle.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				GC.KeepAlive (p3);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("parseCustomQrCode", "(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRParseCustomQrCodeCallBack;)V", "")]
		public static unsafe void ParseCustomQrCode (global::System.String p0, global::CN.Top.QR.Sdk.Callback.IQRParseCustomQrCodeCallBack p1)
		{
			// One string and a QRParseCustomQrCodeCallBack.
			const string __id = "parseCustomQrCode.(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRParseCustomQrCodeCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("qrCodeActive", "(Ljava/lang/String;Lcn/top/QR/sdk/callback/QrActiveCallBack;)V", "")]
		public static unsafe void QrCodeActive (global::System.String p0, global::CN.Top.QR.Sdk.Callback.IQrActiveCallBack p1)
		{
			// One string and a QrActiveCallBack, the same callback type that MessageActive and
			// QrCodeRecognizeID use.
			const string __id = "qrCodeActive.(Ljava/lang/String;Lcn/top/QR/sdk/callback/QrActiveCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("qrCodeRecognizeID", "(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QrActiveCallBack;)V", "")]
		public static unsafe void QrCodeRecognizeID (global::System.String p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQrActiveCallBack p2)
		{
			// Two strings and a QrActiveCallBack.
			const string __id = "qrCodeRecognizeID.(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QrActiveCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("recoveCertWithPin", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Lcn/top/QR/sdk/callback/QRGetCertListCallBack;)V", "")]
		public static unsafe void RecoveCertWithPin (global::System.String p0, global::System.String p1, int p2, global::System.String p3, global::CN.Top.QR.Sdk.Callback.IQRGetCertListCallBack p4)
		{
			// Two strings, an int, a third string, then a QRGetCertListCallBack, which is the same
			// callback type that EnrollCertWithPin and UpdateCertWithPin use.
			const string __id = "recoveCertWithPin.(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Lcn/top/QR/sdk/callback/QRGetCertListCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The int sits in slot 2, so the third string moves to slot 3 and the callback to
				// slot 4.
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p4);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("resetUserSafePin", "(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V", "")]
		public static unsafe void ResetUserSafePin (global::System.String p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQRCommonCallBack p2)
		{
			// Two strings and a QRCommonCallBack, with the same cleanup as
			// ChangeUserPinWithOriginPin.
			const string __id = "resetUserSafePin.(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("sdkInit", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V", "")]
		public static unsafe void SdkInit (global::Android.Content.Context p0, global::System.String p1, global::System.String p2, global::System.String p3, global::CN.Top.QR.Sdk.Callback.IQRCommonCallBack p4)
		{
			// The first Java parameter is an android.content.Context, followed by three strings
			// and a QRCommonCallBack.
			const string __id = "sdkInit.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V";
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// A Context is already a Java object, so its handle is passed directly without
				// creating a new reference; a null Context becomes a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Only the three strings are deleted; the Context handle is owned by its wrapper,
				// not by this method.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				// Both the Context and the callback are kept alive until the Java call has
				// returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p4);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("sendMsgActiveCode", "(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRSendMsgCallBack;)V", "")]
		public static unsafe void SendMsgActiveCode (global::System.String p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQRSendMsgCallBack p2)
		{
			// Two strings and a QRSendMsgCallBack.
			const string __id = "sendMsgActiveCode.(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRSendMsgCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("setMode", "(I)I", "")]
		public static unsafe int SetMode (int p0)
		{
			// Takes a Java int and returns a Java int, (I)I; the result comes back directly.
			const string __id = "setMode.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Nothing is allocated here, so the finally block that follows is empty.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("setUser", "(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V", "")]
		public static unsafe void SetUser (global::System.String p0, global::CN.Top.QR.Sdk.Callback.IQRCommonCallBack p1)
		{
			// One string and a QRCommonCallBack.
			const string __id = "setUser.(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("signBatch", "(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRSignCodeCallBack;)V", "")]
		public static unsafe void SignBatch (global::System.String p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQRSignCodeCallBack p2)
		{
			// Two strings and a QRSignCodeCallBack.
			const string __id = "signBatch.(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRSignCodeCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("signQRCode", "(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRSignCodeCallBack;)V", "")]
		public static unsafe void SignQRCode (global::System.String p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQRSignCodeCallBack p2)
		{
			// Same descriptor shape as SignBatch but a different Java method name, so it resolves
			// to a separate method.
			const string __id = "signQRCode.(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRSignCodeCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("switchDeviceForAuthen", "(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRAuthenUserCallBack;)V", "")]
		public static unsafe void SwitchDeviceForAuthen (global::System.String p0, global::System.String p1, global::CN.Top.QR.Sdk.Callback.IQRAuthenUserCallBack p2)
		{
			// Two strings and a QRAuthenUserCallBack.
			const string __id = "switchDeviceForAuthen.(Ljava/lang/String;Ljava/lang/String;Lcn/top/QR/sdk/callback/QRAuthenUserCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("updateCertWithPin", "(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRGetCertListCallBack;)V", "")]
		public static unsafe void UpdateCertWithPin (global::System.String p0, global::CN.Top.QR.Sdk.Callback.IQRGetCertListCallBack p1)
		{
			// One string and a QRGetCertListCallBack.
			const string __id = "updateCertWithPin.(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRGetCertListCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// This was originally a method
		[global::Android.Runtime.Register ("uploadHandSignImage", "(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V", "")]
		public static unsafe void UploadHandSignImage (global::System.String p0, global::CN.Top.QR.Sdk.Callback.IQRCommonCallBack p1)
		{
			// One string and a QRCommonCallBack; like every other call in this class it is static,
			// so it needs no instance.
			const string __id = "uploadHandSignImage.(Ljava/lang/String;Lcn/top/QR/sdk/callback/QRCommonCallBack;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Shared table of the Java class name and managed type; every method, property and
		/// constructor above resolves its Java member through it, and as a static readonly field it
		/// is initialized before any of them first uses it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/top/QR/sdk/main/SFQRCodeSignSDK", typeof (SFQRCodeSignSDK));
	}
}
