/*
 * Wraps a Java object with three string fields, data, img and uuid, each read and written through
 * JNI on every access, so the managed side never holds its own copy between calls. Reads return
 * .NET copies of the Java strings, and writes replace the Java field with a new Java String. The
 * class derives directly from Java.Lang.Object and is built either through the parameterless
 * constructor, which creates the Java object, or around an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Top.QR.Sdk.Bean
{
    /// <summary>
    /// <para>cn.top.QR.sdk.bean.QRGetQrCodeBean</para>
    /// </summary>
    /// <java-name>cn/top/QR/sdk/bean/QRGetQrCodeBean</java-name>
    [global::Android.Runtime.Register("cn/top/QR/sdk/bean/QRGetQrCodeBean", DoNotGenerateAcw = true)]
    public class QRGetQrCodeBean : global::Java.Lang.Object
    {
        /// <summary>
        /// Class handle taken from the static member table, valid once _members has been
        /// initialized.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Called when an existing Java object is wrapped; transfer says whether this wrapper takes
        /// over the passed reference.
        /// </summary>
        protected QRGetQrCodeBean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// All three field lookups below depend on this Java class name and on the
        /// "name.descriptor" strings matching the Java fields exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("cn/top/QR/sdk/bean/QRGetQrCodeBean", typeof (QRGetQrCodeBean));

        /// <java-name>data</java-name>
        [Register("data")]
        public string Data {
            // TransferLocalRef lets GetString release the local reference after copying the Java
            // String into a .NET string.
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("data.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                // The new local reference is deleted in the finally below even when SetValue
                // throws, while the stored field keeps the string alive.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("data.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>img</java-name>
        [Register("img")]
        public string Img {
            // Img is stored as an opaque string; nothing here decodes or checks its contents.
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("img.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("img.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>uuid</java-name>
        [Register("uuid")]
        public string Uuid {
            get => JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("uuid.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("uuid.Ljava/lang/String;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRGetQrCodeBean']/constructor[@name='QRGetQrCodeBean' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe QRGetQrCodeBean () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached, so the constructor
            // returns instead of creating another one.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java object for the runtime type with the ()V constructor; SetHandle
            // must bind it before FinishCreateInstance runs on this.
            var constructor = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
            SetHandle (constructor.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

    }
}
