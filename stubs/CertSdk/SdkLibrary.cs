// Stand-in for the certificate SDK's Java library (the .aar behind 003_CN): Load() registers its
// Java classes with the JNI stand-in, as Android loads the APK's Java code. Error codes are the
// SDK's QRErrorCode numbers that 001's GetErrorMsg() turns into the app's own texts.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace CertSdk
{
    public static class SdkLibrary
    {
        /// <summary>cn.top.QR.sdk.main.QRErrorCode: field name → code (getMessage() gives the code in decimal).</summary>
        internal static readonly Dictionary<string, int> QRErrorCode = new Dictionary<string, int>
        {
            ["ErrorParametersInput"] = 10000000, ["InitVerifyLicenseFailure"] = 10000001, ["HttpConnectResponseFailure"] = 10000002,
            ["ParseResponseFailure"] = 10000003, ["ConfigMKeyFailure"] = 10000004, ["SDKHasNotInitized"] = 10000005,
            ["InnerModuleHasNotActivated"] = 10000006, ["UserHasExistedCert"] = 10000007, ["UserHasNoCert"] = 10000008,
            ["CheckQrCodeNotMatchedUser"] = 10000009, ["GenerateCertSignRequestFailure"] = 10000010, ["InstallCertFailure"] = 10000011,
            ["ConvertCertFailed"] = 10000012, ["QRCodeActiveBusinessDataParseFailure"] = 10000014, ["QRCodeSignBusinessDataParseFailure"] = 10000015,
            ["QRCodeMKeySignFailure"] = 10000016, ["QRCodeEncBusinessDataResponseFailure"] = 10000017, ["QRCodeEncryptDataFailure"] = 10000018,
            ["SwitchDeviceBusinessDataPareseFailure"] = 10000019, ["QRCodeAuthenBusinessDataParseFailure"] = 10000020, ["QRCodeAuthenSignFailure"] = 10000021,
            ["QRCodeDecryptBusinessDataParseFailure"] = 10000022, ["QRCodeDecryptDataFailure"] = 10000023, ["QRCodeParseFailure"] = 10000024,
            ["QRCodeVerifyFailure"] = 10000025, ["SDKNotSupportModeType"] = 10000026, ["InstallEncCertFailure"] = 10000027,
            ["ERROR_SaveCertFailure"] = 10000028, ["UserHasNoEncCert"] = 10000029, ["CERT_STATUS_OUT_DATE"] = 10000032,
            ["VERIFY_PIN_FAILURE"] = 10000040, ["MKeyUserNotBind"] = 10000046, ["UserIsNotExist"] = 11000008,
        };

        public static void Load()
        {
            JavaClasses.Register("cn/top/QR/sdk/main/SFQRCodeSignSDK", new QRCodeSignSdk());
            JavaClasses.Register("cn/alrilix/selrolio/CertApiException", new CertApiExceptionClass());
            foreach (var code in QRErrorCode)
                JavaClasses.SetStaticField("cn/top/QR/sdk/main/QRErrorCode", code.Key + ".I", code.Value);
        }
    }

    /// <summary>cn.alrilix.selrolio.CertApiException: an exception carrying the SDK's error code.</summary>
    sealed class CertApiExceptionClass : IJavaClass
    {
        const string ErrCode = "errCode.Ljava/lang/Integer;";

        public object Invoke(Java.Lang.Object self, string member, string signature, object[] args)
        {
            switch (member)
            {
                case "<init>":
                    JavaClasses.SetField(self, ErrCode, args[0]);
                    if (args.Length > 1)
                        JavaClasses.SetField(self, "cause.Ljava/lang/Throwable;", args[1]);
                    return null;
                case "getErrCode":
                    return JavaClasses.GetField(self, ErrCode);
                case "getMessage":
                case "getLocalizedMessage":
                    return Convert.ToString(JavaClasses.GetField(self, ErrCode));
            }
            // Members other than these throw, including those the Java class inherits from
            // Throwable, such as getCause or toString, which a real CertApiException answers.
            throw new MissingMethodException("cn/alrilix/selrolio/CertApiException", member);
        }
    }
}
