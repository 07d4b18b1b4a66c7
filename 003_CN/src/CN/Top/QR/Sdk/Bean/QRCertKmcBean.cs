/*
 * Mirrors a Java object made mostly of string fields plus two int fields, each property going
 * straight to its Java field through JNI, so every read returns the current Java value and every
 * write changes the Java object at once. Unlike QRCertBean, this class derives directly from
 * Java.Lang.Object, and besides the fields both classes have, it adds certKmcRep1 and status.
 * Properties are independent of one another: setting one never touches another field. Instances
 * come either from the parameterless constructor, which creates the Java object, or from the
 * protected constructor, which wraps an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Top.QR.Sdk.Bean
{
    /// <summary>
    /// <para>cn.top.QR.sdk.bean.QRCertKmcBean</para>
    /// </summary>
    /// <java-name>cn/top/QR/sdk/bean/QRCertKmcBean</java-name>
    [global::Android.Runtime.Register("cn/top/QR/sdk/bean/QRCertKmcBean", DoNotGenerateAcw = true)]
    public class QRCertKmcBean : global::Java.Lang.Object
    {
        /// <summary>
        /// Class handle resolved from _members; it stays valid for the lifetime of the type because
        /// _members is static and readonly.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Runtime entry point for wrapping an existing Java object; transfer decides whether this
        /// wrapper owns the passed reference.
        /// </summary>
        protected QRCertKmcBean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The Java class name here must match the one in the Register attribute, and each field
        /// string below must match the Java field name and JNI descriptor exactly, or the lookup
        /// fails when the property is first used.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("cn/top/QR/sdk/bean/QRCertKmcBean", typeof (QRCertKmcBean));

        /// <java-name>base64Buffer</java-name>
        [Register("base64Buffer")]
        public string Base64Buffer
        {
            // The local reference from GetObjectValue is released by GetString because of
            // TransferLocalRef; the caller gets a .NET copy, so editing that string does not
            // change the Java field.
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("base64Buffer.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                // NewString copies the whole value into a new Java String on every set, so large
                // strings cost a full copy each time they are assigned.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("base64Buffer.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    // The finally deletes the local reference even if SetValue throws, so a failed
                    // write does not leave a reference behind.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>beginDate</java-name>
        [Register("beginDate")]
        public string BeginDate {
            // BeginDate and FinalDate are separate strings; nothing here checks that one comes
            // before the other or that either can be parsed.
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

        /// <java-name>certKmcRep1</java-name>
        [Register("certKmcRep1")]
        public string CertKmcRep1
        {
            // The Java field name includes the trailing digit, and the lookup string must repeat
            // it exactly as written.
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("certKmcRep1.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("certKmcRep1.Ljava/lang/String;", this, new JniObjectReference(native_value));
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
            // Int read with the "I" descriptor; no reference is created, so no cleanup follows.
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

        /// <java-name>status</java-name>
        [Register("status")]
        public string Status {
            // Status is carried as a string with no conversion to a number or enum, so callers
            // compare it as text.
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("status.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("status.Ljava/lang/String;", this, new JniObjectReference(native_value));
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
            // Same int handling as Id: a direct read and write of the primitive field.
            get => _members.InstanceFields.GetInt32Value ("version.I", this);
            set => _members.InstanceFields.SetValue ("version.I", this, value);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRCertKmcBean']/constructor[@name='QRCertKmcBean' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe QRCertKmcBean () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached, so the constructor
            // returns instead of creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java object for the actual runtime type with the no-argument ()V
            // constructor and returns its reference.
            var constructor = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
            // The handle must be set before the next call, because FinishCreateInstance acts on
            // this; TransferLocalRef hands the local reference over to the wrapper.
            SetHandle (constructor.Handle, JniHandleOwnership.TransferLocalRef);
            // The signature passed here must be the same ()V used to start the instance.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

    }
}
