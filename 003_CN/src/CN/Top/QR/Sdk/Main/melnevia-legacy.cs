/*
 * Exposes the integer error codes of the Java class cn/top/QR/sdk/main/QRErrorCode to C# as static
 * properties. Each property reads or writes the matching Java static int field through JNI, using
 * the shared _members table bound to that Java class. No value is kept on the managed side, so
 * every read fetches the current number from the Java runtime. The remaining members give the
 * Xamarin runtime the JNI class handle and managed type it needs to wrap existing Java instances
 * or create new ones.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Top.QR.Sdk.Main {

	// Metadata.xml XPath class path: /api/package[@name='cn.top.QR.sdk.main']/class[@name='QRErrorCode']
	[Register ("cn/top/QR/sdk/main/QRErrorCode", DoNotGenerateAcw=true)]
	public class QRErrorCode : global::Java.Lang.Object {

		/// <summary>
		/// Every property below follows one pattern: the Register name is the Java field name, and
		/// the getter and setter pass the same "name.I" string to _members.StaticFields. The two
		/// constants in each accessor must be kept identical; changing only one makes reads and
		/// writes address different Java fields.
		/// </summary>
		[Register ("AppointUserIdIsNull")]
		public static int AppointUserIdIsNull {
			get {
				// The text after the dot is the JNI type signature, and "I" means a Java int. That
				// is why the call returns through GetInt32Value; a field of any other Java type
				// would need both a different suffix and a different accessor.
				const string __id = "AppointUserIdIsNull.I";
				// This returns whatever the Java field holds at the moment of the call. Code that
				// compares an SDK result against a code should read this property rather than copy
				// the number into a literal, so the comparison always follows the Java class.
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "AppointUserIdIsNull.I";
				// The setter writes straight into the Java static field, so the new value is seen
				// by Java code and by every managed caller in the process, not only by this
				// caller.
				_members.StaticFields.SetValue (__id, value);
			}
		}

		/// <summary>
		/// Here the C# name and the Java name differ. Only the string in __id is used at runtime,
		/// so the property can be renamed freely, but the constant must keep the Java spelling
		/// CERT_STATUS_OUT_DATE.
		/// </summary>
		[Register ("CERT_STATUS_OUT_DATE")]
		public static int CertStatusOutDate {
			get {
				// The lookup matches names exactly and is resolved only when the property is first
				// used. A misspelled field name still builds and fails only on that first access.
				const string __id = "CERT_STATUS_OUT_DATE.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "CERT_STATUS_OUT_DATE.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("CheckQrCodeNotMatchedUser")]
		public static int CheckQrCodeNotMatchedUser {
			get {
				const string __id = "CheckQrCodeNotMatchedUser.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "CheckQrCodeNotMatchedUser.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("ConfigMKeyFailure")]
		public static int ConfigMKeyFailure {
			get {
				const string __id = "ConfigMKeyFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "ConfigMKeyFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("ConvertCertFailed")]
		public static int ConvertCertFailed {
			get {
				const string __id = "ConvertCertFailed.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "ConvertCertFailed.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("DecodeBase64Fail")]
		public static int DecodeBase64Fail {
			get {
				const string __id = "DecodeBase64Fail.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "DecodeBase64Fail.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		/// <summary>
		/// The property name drops the underscore, while the field string keeps
		/// ERROR_SaveCertFailure exactly as the Java class declares it.
		/// </summary>
		[Register ("ERROR_SaveCertFailure")]
		public static int ERRORSaveCertFailure {
			get {
				const string __id = "ERROR_SaveCertFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "ERROR_SaveCertFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("ErrorParametersInput")]
		public static int ErrorParametersInput {
			get {
				const string __id = "ErrorParametersInput.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "ErrorParametersInput.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("GenerateCertSignRequestFailure")]
		public static int GenerateCertSignRequestFailure {
			get {
				const string __id = "GenerateCertSignRequestFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "GenerateCertSignRequestFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("HttpConnectResponseFailure")]
		public static int HttpConnectResponseFailure {
			get {
				const string __id = "HttpConnectResponseFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "HttpConnectResponseFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("InitVerifyLicenseFailure")]
		public static int InitVerifyLicenseFailure {
			get {
				const string __id = "InitVerifyLicenseFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "InitVerifyLicenseFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("InnerModuleHasNotActivated")]
		public static int InnerModuleHasNotActivated {
			get {
				const string __id = "InnerModuleHasNotActivated.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "InnerModuleHasNotActivated.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("InstallCertFailure")]
		public static int InstallCertFailure {
			get {
				const string __id = "InstallCertFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "InstallCertFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("InstallEncCertFailure")]
		public static int InstallEncCertFailure {
			get {
				const string __id = "InstallEncCertFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "InstallEncCertFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("MKeyActiveCodeStatusFailure")]
		public static int MKeyActiveCodeStatusFailure {
			get {
				const string __id = "MKeyActiveCodeStatusFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "MKeyActiveCodeStatusFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("MKeyChangeUserSafePinFailure")]
		public static int MKeyChangeUserSafePinFailure {
			get {
				const string __id = "MKeyChangeUserSafePinFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "MKeyChangeUserSafePinFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("MKeyUserNotBind")]
		public static int MKeyUserNotBind {
			get {
				const string __id = "MKeyUserNotBind.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "MKeyUserNotBind.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		/// <summary>
		/// The underscores in Make_Pkcs7_Envelope_Failure belong to the Java field name and must
		/// stay in __id, even though the C# property leaves them out.
		/// </summary>
		[Register ("Make_Pkcs7_Envelope_Failure")]
		public static int MakePkcs7EnvelopeFailure {
			get {
				const string __id = "Make_Pkcs7_Envelope_Failure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "Make_Pkcs7_Envelope_Failure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("OriginDeviceSignFailure")]
		public static int OriginDeviceSignFailure {
			get {
				const string __id = "OriginDeviceSignFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "OriginDeviceSignFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("ParseResponseFailure")]
		public static int ParseResponseFailure {
			get {
				const string __id = "ParseResponseFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "ParseResponseFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		/// <summary>
		/// The upper-case Java field QRCODE_NOT_CUSTOM_TYPE is surfaced with Pascal casing in C#,
		/// while __id keeps the original form.
		/// </summary>
		[Register ("QRCODE_NOT_CUSTOM_TYPE")]
		public static int QrcodeNotCustomType {
			get {
				const string __id = "QRCODE_NOT_CUSTOM_TYPE.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCODE_NOT_CUSTOM_TYPE.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("QRCodeActiveBusinessDataParseFailure")]
		public static int QRCodeActiveBusinessDataParseFailure {
			get {
				const string __id = "QRCodeActiveBusinessDataParseFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCodeActiveBusinessDataParseFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("QRCodeAuthenBusinessDataParseFailure")]
		public static int QRCodeAuthenBusinessDataParseFailure {
			get {
				const string __id = "QRCodeAuthenBusinessDataParseFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCodeAuthenBusinessDataParseFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("QRCodeAuthenSignFailure")]
		public static int QRCodeAuthenSignFailure {
			get {
				const string __id = "QRCodeAuthenSignFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCodeAuthenSignFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("QRCodeDecryptBusinessDataParseFailure")]
		public static int QRCodeDecryptBusinessDataParseFailure {
			get {
				const string __id = "QRCodeDecryptBusinessDataParseFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCodeDecryptBusinessDataParseFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("QRCodeDecryptDataFailure")]
		public static int QRCodeDecryptDataFailure {
			get {
				const string __id = "QRCodeDecryptDataFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCodeDecryptDataFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("QRCodeEncBusinessDataResponseFailure")]
		public static int QRCodeEncBusinessDataResponseFailure {
			get {
				const string __id = "QRCodeEncBusinessDataResponseFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCodeEncBusinessDataResponseFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("QRCodeEncryptDataFailure")]
		public static int QRCodeEncryptDataFailure {
			get {
				const string __id = "QRCodeEncryptDataFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCodeEncryptDataFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("QRCodeMKeySignFailure")]
		public static int QRCodeMKeySignFailure {
			get {
				const string __id = "QRCodeMKeySignFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCodeMKeySignFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("QRCodeParseFailure")]
		public static int QRCodeParseFailure {
			get {
				const string __id = "QRCodeParseFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCodeParseFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("QRCodeSignBusinessDataParseFailure")]
		public static int QRCodeSignBusinessDataParseFailure {
			get {
				const string __id = "QRCodeSignBusinessDataParseFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCodeSignBusinessDataParseFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("QRCodeVerifyFailure")]
		public static int QRCodeVerifyFailure {
			get {
				const string __id = "QRCodeVerifyFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "QRCodeVerifyFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("ReadUserInfoResponseFailure")]
		public static int ReadUserInfoResponseFailure {
			get {
				const string __id = "ReadUserInfoResponseFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "ReadUserInfoResponseFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("SDKHasNotInitized")]
		public static int SDKHasNotInitized {
			get {
				const string __id = "SDKHasNotInitized.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "SDKHasNotInitized.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("SDKNotSupportModeType")]
		public static int SDKNotSupportModeType {
			get {
				const string __id = "SDKNotSupportModeType.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "SDKNotSupportModeType.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		/// <summary>
		/// The lookup string must match the Java field's spelling character for character, so the
		/// Java name is kept here exactly as it appears in the Register attribute.
		/// </summary>
		[Register ("SwitchDeviceBusinessDataPareseFailure")]
		public static int SwitchDeviceBusinessDataPareseFailure {
			get {
				const string __id = "SwitchDeviceBusinessDataPareseFailure.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "SwitchDeviceBusinessDataPareseFailure.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("UserHasExistedCert")]
		public static int UserHasExistedCert {
			get {
				const string __id = "UserHasExistedCert.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "UserHasExistedCert.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("UserHasNoCert")]
		public static int UserHasNoCert {
			get {
				const string __id = "UserHasNoCert.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "UserHasNoCert.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("UserHasNoEncCert")]
		public static int UserHasNoEncCert {
			get {
				const string __id = "UserHasNoEncCert.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "UserHasNoEncCert.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("UserHasNotActivated")]
		public static int UserHasNotActivated {
			get {
				const string __id = "UserHasNotActivated.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "UserHasNotActivated.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		[Register ("UserIsNotExist")]
		public static int UserIsNotExist {
			get {
				const string __id = "UserIsNotExist.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "UserIsNotExist.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		/// <summary>
		/// This is the last field property. Any new code added to the Java class needs its own
		/// property in this same shape, with the Java name in both the Register attribute and __id.
		/// </summary>
		[Register ("VERIFY_PIN_FAILURE")]
		public static int VerifyPinFailure {
			get {
				const string __id = "VERIFY_PIN_FAILURE.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "VERIFY_PIN_FAILURE.I";
				_members.StaticFields.SetValue (__id, value);
			}
		}

		/// <summary>
		/// Gives other binding code in this assembly the raw JNI class reference of the Java class.
		/// The handle belongs to _members and must not be released by callers.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared member table, so base-class code in Java.Lang.Object resolves fields
		/// and methods against this Java class rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Xamarin runtime which Java class and managed
		/// type mark the boundary of this binding. The runtime uses that boundary to decide how a
		/// call on a subclass instance is dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// new wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected QRErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor path: /api/package[@name='cn.top.QR.sdk.main']/class[@name='QRErrorCode']/constructor[@name='QRErrorCode' and count(parameter)=0]
		[Register (".ctor", "()V", "")]
		public unsafe QRErrorCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set here, for example when the managed object is being
			// attached to a Java instance that already exists. Returning early prevents a second
			// Java object from being created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing GetType() rather than typeof(QRErrorCode) means a managed subclass gets an
			// instance of its own Java peer class, not of the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The local reference from creation is handed over to this wrapper, so the Java
			// instance stays reachable once the local reference is released. This must happen
			// before FinishCreateInstance so the peer is already registered when the Java
			// constructor runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor "()V" on the instance that was just created,
			// which completes the two-step creation begun by StartCreateInstance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Binds the Java class name to this managed type once, when the type is initialized. Every
		/// field accessor, the handle properties and the constructor go through this single
		/// instance, so the Java class path string must exactly match the class named in the
		/// Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/top/QR/sdk/main/QRErrorCode", typeof (QRErrorCode));

	}
}
