/*
 * Wraps a Java object holding two nested objects, a QRCertBean and a QRCertKmcBean, each read and
 * written through JNI on every access. Getters return wrappers around the same Java objects the
 * fields point to, and setters store a reference to the given object's Java peer. Construction
 * follows the same two paths as QRCertBean: a new Java object through the parameterless
 * constructor, or an existing reference through the protected one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Top.QR.Sdk.Bean
{
    /// <summary>
    /// <para>cn.top.QR.sdk.bean.QRCertDetailBean</para>
    /// </summary>
    /// <java-name>cn/top/QR/sdk/bean/QRCertDetailBean</java-name>
    [global::Android.Runtime.Register("cn/top/QR/sdk/bean/QRCertDetailBean", DoNotGenerateAcw = true)]
    public class QRCertDetailBean : global::CN.Top.QR.Sdk.Bean.BaseBean
    {
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected QRCertDetailBean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The field descriptors below embed full Java class names, so renaming those Java classes
        /// breaks the lookups at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("cn/top/QR/sdk/bean/QRCertDetailBean", typeof (QRCertDetailBean));

        /// <java-name>cert</java-name>
        [Register("cert")]
        public global::CN.Top.QR.Sdk.Bean.QRCertBean Cert {
            // GetObject turns the returned local reference into a QRCertBean wrapper and, with
            // TransferLocalRef, takes over releasing it; changes made through the result reach the
            // same Java object this field holds.
            get => global::Java.Lang.Object.GetObject<global::CN.Top.QR.Sdk.Bean.QRCertBean>(_members.InstanceFields.GetObjectValue ("cert.Lcn/top/QR/sdk/bean/QRCertBean;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                // value is cast to IJavaObject and ToLocalJniHandle makes a new local reference to
                // its Java peer; the finally releases only that reference, and the stored field
                // keeps the Java object alive.
                IntPtr native_value = JNIEnv.ToLocalJniHandle ((IJavaObject) value);
                try {
                    _members.InstanceFields.SetValue("cert.Lcn/top/QR/sdk/bean/QRCertBean;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <java-name>certKmc</java-name>
        [Register("certKmc")]
        public global::CN.Top.QR.Sdk.Bean.QRCertKmcBean CertKmc {
            get => global::Java.Lang.Object.GetObject<global::CN.Top.QR.Sdk.Bean.QRCertKmcBean>(_members.InstanceFields.GetObjectValue ("certKmc.Lcn/top/QR/sdk/bean/QRCertKmcBean;", this).Handle, JniHandleOwnership.TransferLocalRef);
            set {
                IntPtr native_value = JNIEnv.ToLocalJniHandle ((IJavaObject) value);
                try {
                    _members.InstanceFields.SetValue("certKmc.Lcn/top/QR/sdk/bean/QRCertKmcBean;", this, new JniObjectReference(native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='cn.top.QR.sdk.bean']/class[@name='QRCertDetailBean']/constructor[@name='QRCertDetailBean' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe QRCertDetailBean () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // An already attached Java object is kept, so no second object is created.
            if (Handle != IntPtr.Zero)
                return;

            var constructor = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
            SetHandle (constructor.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

    }
}
