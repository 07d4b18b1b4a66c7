using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Alrilix.Selrolio {

	// Metadata.xml XPath class reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']"
	[global::Android.Runtime.Register ("cn/alrilix/selrolio/TCA", DoNotGenerateAcw=true)]
	public sealed class TCA : global::Java.Lang.Object {

		/// <summary>
		/// This single shared member table resolves the "cn/alrilix/selrolio/TCA" class and every
		/// method id used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/alrilix/selrolio/TCA", typeof (TCA));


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
		/// Used by the runtime to wrap an existing Java TCA instance.
		/// </summary>
		internal TCA (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/constructor[@name='TCA' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TCA () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a subclass or activation constructor has already bound a
			// Java peer, so creating a second one would leak it.
			if (Handle != IntPtr.Zero)
				return;

			// Start creates the Java object and Finish then runs its constructor with this managed
			// peer registered. SetHandle must sit between the two so the peer is known before any
			// Java-side callback.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/method[@name='config' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("config", "(Ljava/lang/String;Landroid/content/Context;)V", "")]
		public static unsafe void Config (string? p0, global::Android.Content.Context? p1)
		{
			// p0 gets a JNI local reference, which is released in the finally block. p1 is
			// marshalled from its own peer handle and is kept alive until the static call returns.
			IntPtr local_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (local_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("config.(Ljava/lang/String;Landroid/content/Context;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (local_p0);
				// This stops the Context wrapper from being collected while Java still uses its
				// handle during the call.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='AES']"
		[Register ("AES")]
		public const string Aes = (string) "AES";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='DES']"
		[Register ("DES")]
		public const string Des = (string) "DES";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='DES3']"
		[Register ("DES3")]
		public const string Des3 = (string) "3DES";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='DESEDE']"
		[Register ("DESEDE")]
		public const string Desede = (string) "3DES";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='MD5']"
		[Register ("MD5")]
		public const string Md5 = (string) "MD5";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='OCSPSigning']"
		[Register ("OCSPSigning")]
		public const string OCSPSigning = (string) "1.3.6.1.5.5.7.3.9";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='RSA1024']"
		[Register ("RSA1024")]
		public const string Rsa1024 = (string) "RSA1024";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='RSA2048']"
		[Register ("RSA2048")]
		public const string Rsa2048 = (string) "RSA2048";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='SHA1']"
		[Register ("SHA1")]
		public const string Sha1 = (string) "SHA1";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='SHA256']"
		[Register ("SHA256")]
		public const string Sha256 = (string) "SHA256";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='SM1']"
		[Register ("SM1")]
		public const string Sm1 = (string) "SM1";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='SM2']"
		[Register ("SM2")]
		public const string Sm2 = (string) "SM2";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='SM3']"
		[Register ("SM3")]
		public const string Sm3 = (string) "SM3";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='SM4']"
		[Register ("SM4")]
		public const string Sm4 = (string) "SM4";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='cRLSign']"
		[Register ("cRLSign")]
		public const int CRLSign = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='capwapAC']"
		[Register ("capwapAC")]
		public const string CapwapAC = (string) "1.3.6.1.5.5.7.3.18";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='capwapWTP']"
		[Register ("capwapWTP")]
		public const string CapwapWTP = (string) "1.3.6.1.5.5.7.3.19";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='clientAuth']"
		[Register ("clientAuth")]
		public const string ClientAuth = (string) "1.3.6.1.5.5.7.3.2";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='codeSigning']"
		[Register ("codeSigning")]
		public const string CodeSigning = (string) "1.3.6.1.5.5.7.3.3";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='contentCommitment']"
		[Register ("contentCommitment")]
		public const int ContentCommitment = (int) 64;
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='dataEncipherment']"
		[Register ("dataEncipherment")]
		public const int DataEncipherment = (int) 16;
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='decipherOnly']"
		[Register ("decipherOnly")]
		public const int DecipherOnly = (int) 32768;
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='digitalSignature']"
		[Register ("digitalSignature")]
		public const int DigitalSignature = (int) 128;
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='dvcs']"
		[Register ("dvcs")]
		public const string Dvcs = (string) "1.3.6.1.5.5.7.3.10";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='eapOverLAN']"
		[Register ("eapOverLAN")]
		public const string EapOverLAN = (string) "1.3.6.1.5.5.7.3.14";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='eapOverPPP']"
		[Register ("eapOverPPP")]
		public const string EapOverPPP = (string) "1.3.6.1.5.5.7.3.13";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='emailProtection']"
		[Register ("emailProtection")]
		public const string EmailProtection = (string) "1.3.6.1.5.5.7.3.4";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='encipherOnly']"
		[Register ("encipherOnly")]
		public const int EncipherOnly = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='ipsecEndSystem']"
		[Register ("ipsecEndSystem")]
		public const string IpsecEndSystem = (string) "1.3.6.1.5.5.7.3.5";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='ipsecIKE']"
		[Register ("ipsecIKE")]
		public const string IpsecIKE = (string) "1.3.6.1.5.5.7.3.17";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='ipsecTunnel']"
		[Register ("ipsecTunnel")]
		public const string IpsecTunnel = (string) "1.3.6.1.5.5.7.3.6";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='ipsecUser']"
		[Register ("ipsecUser")]
		public const string IpsecUser = (string) "1.3.6.1.5.5.7.3.7";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='keyAgreement']"
		[Register ("keyAgreement")]
		public const int KeyAgreement = (int) 8;
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='keyCertSign']"
		[Register ("keyCertSign")]
		public const int KeyCertSign = (int) 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='keyEncipherment']"
		[Register ("keyEncipherment")]
		public const int KeyEncipherment = (int) 32;
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='licenseVersion']"
		[Register ("licenseVersion")]
		public const string LicenseVersion = (string) "1.0.0.0";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='nonRepudiation']"
		[Register ("nonRepudiation")]
		public const int NonRepudiation = (int) 64;
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='sbgpCertAAServerAuth']"
		[Register ("sbgpCertAAServerAuth")]
		public const string SbgpCertAAServerAuth = (string) "1.3.6.1.5.5.7.3.11";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='scvpClient']"
		[Register ("scvpClient")]
		public const string ScvpClient = (string) "1.3.6.1.5.5.7.3.16";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='scvpResponder']"
		[Register ("scvpResponder")]
		public const string ScvpResponder = (string) "1.3.6.1.5.5.7.3.12";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='scvpServer']"
		[Register ("scvpServer")]
		public const string ScvpServer = (string) "1.3.6.1.5.5.7.3.15";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='serverAuth']"
		[Register ("serverAuth")]
		public const string ServerAuth = (string) "1.3.6.1.5.5.7.3.1";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='smartcardlogon']"
		[Register ("smartcardlogon")]
		public const string Smartcardlogon = (string) "1.3.6.1.4.1.311.20.2.2";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='softVersion']"
		[Register ("softVersion")]
		public const string SoftVersion = (string) "3.1.0.0";
		// Metadata.xml XPath field reference: path="/api/package[@name='cn.alrilix.selrolio']/class[@name='TCA']/field[@name='timeStamping']"
		[Register ("timeStamping")]
		public const string TimeStamping = (string) "1.3.6.1.5.5.7.3.8";
	}
}
