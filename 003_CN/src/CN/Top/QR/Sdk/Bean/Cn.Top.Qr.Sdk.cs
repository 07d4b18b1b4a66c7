/*
 * Gives .NET code JNI access to three Java data classes: QRUserBean, QRsUserBean (registered as a
 * subclass of BaseBean, holding a nested UserBean and a uuid string), and the nested
 * QRsUserBean.UserBean. Each property reads or writes a Java field directly, by field name and JNI
 * type descriptor, through its class's static member table. No Java getter or setter runs, and
 * every access is a fresh JNI call. Strings are converted between Java and .NET on each get and
 * set, and the object-valued user field goes through handle conversion. The parameterless
 * constructors create a new Java object and bind it to the wrapper, while the protected handle
 * constructors wrap objects that already exist in Java.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace CN.Top.QR.Sdk.Bean {

	// Metadata.xml XPath class reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']"
	[global::Android.Runtime.Register ("cn/top/QR/sdk/bean/QRUserBean", DoNotGenerateAcw=true)]
	public class QRUserBean : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared member table rather than looked
		/// up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and managed type this
		/// wrapper binds, so it can tell calls on this exact type from calls on a managed subtype.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the ownership value says whether this wrapper
		/// takes over the given reference or only borrows it.
		/// </summary>
		protected QRUserBean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// One table per class caches the JNI class and the field and method IDs, keyed by the
		/// name-plus-descriptor strings used below; all members of QRUserBean go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/top/QR/sdk/bean/QRUserBean", typeof (QRUserBean));

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']/field[@name='email']"
		[Register ("email")]
		public string Email {
			get {
				// The key joins the field name and its descriptor, here java.lang.String. The
				// returned local reference goes to GetString with TransferLocalRef, which turns it
				// into a .NET string and frees the reference.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("email.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A new Java string is made on each set. The field keeps its own reference once
				// stored, so the local one is deleted in finally, even if the store throws; this
				// keeps repeated sets from piling up local references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("email.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']/field[@name='id']"
		[Register ("id")]
		public int Id {
			get {
				// Primitive int field with descriptor I, so it is read and written as a 32-bit
				// value with no reference to create or free.
				return _members.InstanceFields.GetInt32Value ("id.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("id.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']/field[@name='idCard']"
		[Register ("idCard")]
		public string IdCard {
			get {
				// Same string-field pattern as Email, on the idCard field; each read builds a new
				// .NET string from the current Java value.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("idCard.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("idCard.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']/field[@name='itemCreateTime']"
		[Register ("itemCreateTime")]
		public string ItemCreateTime {
			get {
				// The creation time is kept as a Java String, not a date type, so no parsing
				// happens here.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("itemCreateTime.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("itemCreateTime.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']/field[@name='name']"
		[Register ("name")]
		public string Name {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("name.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("name.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']/field[@name='phone']"
		[Register ("phone")]
		public string Phone {
			get {
				// Every get crosses JNI again, so callers that read a field in a loop pay the
				// lookup and string copy each time.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("phone.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("phone.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']/field[@name='userName']"
		[Register ("userName")]
		public string UserName {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("userName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("userName.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']/field[@name='userStatus']"
		[Register ("userStatus")]
		public string UserStatus {
			get {
				// User status is held as a Java String, not an int, so any code values arrive as
				// text.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("userStatus.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("userStatus.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']/field[@name='userType']"
		[Register ("userType")]
		public string UserType {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("userType.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("userType.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']/field[@name='version']"
		[Register ("version")]
		public int Version {
			get {
				// Like Id, a plain int field; since nothing is cached on the managed side, a value
				// changed by Java code is seen on the next read.
				return _members.InstanceFields.GetInt32Value ("version.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("version.I", this, value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRUserBean']/constructor[@name='QRUserBean' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe QRUserBean () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and is being bound to this
			// wrapper, so creating a second one must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The constructor takes no arguments, so null is passed for the argument list; the
			// same ()V signature must be given to both the start and the finish call.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// SetHandle must run between start and finish so the Java object is tied to this
			// wrapper before construction completes; TransferLocalRef hands the new local
			// reference to the wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']"
	[global::Android.Runtime.Register ("cn/top/QR/sdk/bean/QRsUserBean", DoNotGenerateAcw=true)]
	public class QRsUserBean : global::CN.Top.QR.Sdk.Bean.BaseBean {
		/// <summary>
		/// JNI class handle for QRsUserBean itself, not for BaseBean, since it reads this class's
		/// own table.
		/// </summary>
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

		/// <summary>
		/// Passes an existing Java reference up through BaseBean, which binds it with the given
		/// ownership.
		/// </summary>
		protected QRsUserBean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// The table is keyed by this class's own JNI name, so the user and uuid lookups resolve on
		/// QRsUserBean rather than on BaseBean.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/top/QR/sdk/bean/QRsUserBean", typeof (QRsUserBean));

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/field[@name='user']"
		[Register ("user")]
		public global::CN.Top.QR.Sdk.Bean.QRsUserBean.UserBean User {
			get {
				// The descriptor writes the nested class with $, the JVM form of a nested class
				// name. GetObject wraps the returned handle as a UserBean and takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::CN.Top.QR.Sdk.Bean.QRsUserBean.UserBean> (_members.InstanceFields.GetObjectValue ("user.Lcn/top/QR/sdk/bean/QRsUserBean$UserBean;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a local reference to the wrapper's Java object for the
				// store; it is deleted in finally because the field then holds its own reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("user.Lcn/top/QR/sdk/bean/QRsUserBean$UserBean;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/field[@name='uuid']"
		[Register ("uuid")]
		public string Uuid {
			get {
				// Same string-field pattern as the bean fields above, on the uuid field of the
				// outer object.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("uuid.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("uuid.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/constructor[@name='QRsUserBean' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe QRsUserBean () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object already exists for this wrapper, just as
			// QRUserBean does.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// GetType() lets a managed subclass create its own matching Java type instead of plain
			// QRsUserBean.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']"
		[global::Android.Runtime.Register ("cn/top/QR/sdk/bean/QRsUserBean$UserBean", DoNotGenerateAcw=true)]
		public class UserBean : global::Java.Lang.Object {
			/// <summary>
			/// Class handle for the nested Java class, separate from the outer QRsUserBean class
			/// handle.
			/// </summary>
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

			/// <summary>
			/// Used when the user field getter wraps a Java object that already exists.
			/// </summary>
			protected UserBean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// The nested class has its own table under the $-qualified name. Its ten fields mirror
			/// QRUserBean's, but the two are distinct types, so a value of one cannot be assigned
			/// where the other is expected.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("cn/top/QR/sdk/bean/QRsUserBean$UserBean", typeof (UserBean));

			// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']/field[@name='email']"
			[Register ("email")]
			public string Email {
				get {
					// Reads the email field of the nested object, which is separate from any field
					// on the outer QRsUserBean.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("email.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The local string reference is freed after the store, as in the other string
					// setters.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("email.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']/field[@name='id']"
			[Register ("id")]
			public int Id {
				get {
					// Int field with descriptor I, read and written directly with no reference
					// handling.
					return _members.InstanceFields.GetInt32Value ("id.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("id.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']/field[@name='idCard']"
			[Register ("idCard")]
			public string IdCard {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("idCard.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("idCard.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']/field[@name='itemCreateTime']"
			[Register ("itemCreateTime")]
			public string ItemCreateTime {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("itemCreateTime.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("itemCreateTime.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']/field[@name='name']"
			[Register ("name")]
			public string Name {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("name.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("name.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']/field[@name='phone']"
			[Register ("phone")]
			public string Phone {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("phone.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("phone.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']/field[@name='userName']"
			[Register ("userName")]
			public string UserName {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("userName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("userName.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']/field[@name='userStatus']"
			[Register ("userStatus")]
			public string UserStatus {
				get {
					// Status arrives as text from the Java String field, exactly as in QRUserBean.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("userStatus.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("userStatus.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']/field[@name='userType']"
			[Register ("userType")]
			public string UserType {
				get {
					// User type is a String here too, so comparisons are text comparisons.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("userType.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("userType.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']/field[@name='version']"
			[Register ("version")]
			public int Version {
				get {
					// Version is a plain int field, re-read from Java on every get.
					return _members.InstanceFields.GetInt32Value ("version.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("version.I", this, value);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRsUserBean']/class[@name='UserBean']/constructor[@name='QRsUserBean.UserBean' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe UserBean () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A set handle means this wrapper is being bound to an existing nested Java
				// object, so a new one must not be made.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				// Creation is started, bound by SetHandle, then finished, in that order, as with
				// the outer classes.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

		}
	}
}
