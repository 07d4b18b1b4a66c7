/*
 * Exposes the fields of a Java certificate record to C# by reading and writing them through JNI on
 * every property access, with nothing cached on the managed side. The static _members table names
 * the Java class and supplies the field and constructor accessors that every property and
 * constructor here goes through. A wrapper is either created from C# with the parameterless
 * constructor, which builds a new Java object, or handed an existing Java reference through the
 * protected constructor. String fields cross the boundary as fresh local references released
 * within the same call, while the two int fields need no reference handling.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Top.QR.Sdk.Bean
{
    /// <summary>
    /// <para>cn.top.QR.sdk.bean.QRCertBean</para>
    /// </summary>
    /// <java-name>cn/top/QR/sdk/bean/QRCertBean</java-name>
    [global::Android.Runtime.Register("cn/top/QR/sdk/bean/QRCertBean", DoNotGenerateAcw = true)]
    public class QRCertBean : global::CN.Top.QR.Sdk.Bean.BaseBean
    {
        /// <summary>
        /// JNI handle of the Java class, taken from the peer type held by _members; C# runs the
        /// _members initializer before the field is first read, so this is valid on first use.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Returns this type's own member table, so lookups made through JniPeerMembers resolve
        /// against the Java class registered for this wrapper.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Both threshold members come from _members, so they always match the Java name and
        /// managed type registered below.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used when an existing Java object is wrapped; transfer tells the base constructor
        /// whether this wrapper takes over the passed reference or leaves it with the caller.
        /// </summary>
        protected QRCertBean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Every lookup in this class goes through this table; each field string below has the form
        /// "javaName.descriptor", and a wrong class name or descriptor shows up only at run time,
        /// when the lookup fails.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("cn/top/QR/sdk/bean/QRCertBean", typeof (QRCertBean));

        /// <java-name>base64Buffer</java-name>
        [Register("base64Buffer")]
        public string Base64Buffer {
            // GetObjectValue returns a local reference to the Java String; TransferLocalRef lets
            // GetString copy it into a .NET string and release that reference, so repeated reads
            // do not pile up local references.
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("base64Buffer.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                // NewString makes a Java String copy of value as a local reference; the finally
                // below deletes it once SetValue has stored the field, and the field keeps the
                // string alive.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("base64Buffer.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>beginDate</java-name>
        [Register("beginDate")]
        public string BeginDate {
            // Dates are held as plain strings on both sides; nothing here parses them or checks
            // their format, so the text that is set is the text the Java side sees.
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("beginDate.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("beginDate.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>finalDate</java-name>
        [Register("finalDate")]
        public string FinalDate {
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("finalDate.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("finalDate.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>hexMd5Buffer</java-name>
        [Register("hexMd5Buffer")]
        public string HexMd5Buffer {
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("hexMd5Buffer.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("hexMd5Buffer.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>id</java-name>
        [Register("id")]
        public int Id {
            // Primitive int read with the "I" descriptor; no object reference is created, so the
            // int properties need none of the try/finally cleanup the string properties use.
            get => _members.InstanceFields.GetInt32Value ("id.I", this);
            set => _members.InstanceFields.SetValue ("id.I", this, value);
        }

        /// <java-name>issuer</java-name>
        [Register("issuer")]
        public string Issuer {
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("issuer.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("issuer.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>itemCreateTime</java-name>
        [Register("itemCreateTime")]
        public string ItemCreateTime
        {
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("itemCreateTime.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("itemCreateTime.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>serialNumber</java-name>
        [Register("serialNumber")]
        public string SerialNumber {
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("serialNumber.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("serialNumber.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>signBufferP7</java-name>
        [Register("signBufferP7")]
        public string SignBufferP7 {
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("signBufferP7.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("signBufferP7.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>subject</java-name>
        [Register("subject")]
        public string Subject {
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("subject.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("subject.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>username</java-name>
        [Register("username")]
        public string Username {
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("username.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("username.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>version</java-name>
        [Register("version")]
        public int Version {
            get => _members.InstanceFields.GetInt32Value ("version.I", this);
            set => _members.InstanceFields.SetValue ("version.I", this, value);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRCertBean']/constructor[@name='QRCertBean' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe QRCertBean () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached to this instance, so the
            // constructor returns rather than creating and attaching a second one.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance uses the runtime type, which may be a subclass, with the
            // no-argument ()V constructor, and returns the new Java object's reference.
            var constructor = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
            // Binds that reference to this wrapper and takes over the local reference; this must
            // happen before FinishCreateInstance, which acts on this and needs a valid Handle.
            SetHandle (constructor.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

    }
}
