/*
 * Declares the Java callback interfaces through which the QR SDK reports results. Each has one
 * onResult method, whose JNI signature in Register maps it to the Java method. In all of them the
 * last parameter is the SDK's CertApiException. The parameters before it carry the result: a
 * string, a string and bytes, two strings, a list of strings, cert beans or seal models, or a user
 * bean. IQRCommonCallBack carries the exception alone.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Top.QR.Sdk.Callback {

	[Register ("cn/top/QR/sdk/callback/QRCommonCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRCommonCallBack : IJavaObject {
		/// <summary>
		/// Its signature is one object argument with a void return. CertService's Init takes this
		/// type for SDK start-up.
		/// </summary>
		[Register ("onResult", "(Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (global::CN.Alrilix.Selrolio.CertApiException p0);
	}

	[Register ("cn/top/QR/sdk/callback/QRAuthenUserCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRAuthenUserCallBack : IJavaObject {
		[Register ("onResult", "(Ljava/lang/String;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (string p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}

	[Register ("cn/top/QR/sdk/callback/QRChangeDeviceImgCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRChangeDeviceImgCallBack : IJavaObject {
		/// <summary>
		/// [B in the signature is a Java byte array, which appears here as byte[] between the
		/// string and the exception.
		/// </summary>
		[Register ("onResult", "(Ljava/lang/String;[BLcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (string p0, byte[] p1, global::CN.Alrilix.Selrolio.CertApiException p2);
	}

	[Register ("cn/top/QR/sdk/callback/QRChangeDeviceStatusCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRChangeDeviceStatusCallBack : IJavaObject {
		[Register ("onResult", "(Ljava/lang/String;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (string p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}

	[Register ("cn/top/QR/sdk/callback/QRDencryptCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRDencryptCallBack : IJavaObject {
		[Register ("onResult", "(Ljava/lang/String;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (string p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}

	[Register ("cn/top/QR/sdk/callback/QREncryptCallBack", DoNotGenerateAcw=true)]
	public partial interface IQREncryptCallBack : IJavaObject {
		[Register ("onResult", "(Ljava/lang/String;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (string p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}

	[Register ("cn/top/QR/sdk/callback/QRGetCertListCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRGetCertListCallBack : IJavaObject {
		/// <summary>
		/// Java's List is untyped, and this managed signature presents its elements as strings.
		/// </summary>
		[Register ("onResult", "(Ljava/util/List;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (global::System.Collections.Generic.IList<string> p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}

	[Register ("cn/top/QR/sdk/callback/QRGetCertInfoCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRGetCertInfoCallBack : IJavaObject {
		/// <summary>
		/// The JNI signature is the same as IQRGetCertListCallBack's, and only the managed element
		/// type, QRCertBean, differs.
		/// </summary>
		[Register ("onResult", "(Ljava/util/List;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (global::System.Collections.Generic.IList<global::CN.Top.QR.Sdk.Bean.QRCertBean> p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}

	[Register ("cn/top/QR/sdk/callback/QRGetUserInfoCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRGetUserInfoCallBack : IJavaObject {
		/// <summary>
		/// The user data arrives as a single wrapped QRUserBean rather than as a list.
		/// </summary>
		[Register ("onResult", "(Lcn/top/QR/sdk/bean/QRUserBean;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (global::CN.Top.QR.Sdk.Bean.QRUserBean p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}

	[Register ("cn/top/QR/sdk/callback/QRHandleQrCodeCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRHandleQrCodeCallBack : IJavaObject {
		[Register ("onResult", "(Ljava/lang/String;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (string p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}

	[Register ("cn/top/QR/sdk/callback/QRParseCustomQrCodeCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRParseCustomQrCodeCallBack : IJavaObject {
		[Register ("onResult", "(Ljava/lang/String;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (string p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}

	[Register ("cn/top/QR/sdk/callback/QRSendMsgCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRSendMsgCallBack : IJavaObject {
		/// <summary>
		/// Two strings come before the exception, matching the three-argument signature.
		/// </summary>
		[Register ("onResult", "(Ljava/lang/String;Ljava/lang/String;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (string p0, string p1, global::CN.Alrilix.Selrolio.CertApiException p2);
	}

	[Register ("cn/top/QR/sdk/callback/QRSignCodeCallBack", DoNotGenerateAcw=true)]
	public partial interface IQRSignCodeCallBack : IJavaObject {
		[Register ("onResult", "(Ljava/lang/String;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (string p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}

	[Register ("cn/top/QR/sdk/callback/QrActiveCallBack", DoNotGenerateAcw=true)]
	public partial interface IQrActiveCallBack : IJavaObject {
		[Register ("onResult", "(Ljava/lang/String;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (string p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}

	[Register ("cn/top/QR/sdk/callback/SealDataCallBack", DoNotGenerateAcw=true)]
	public partial interface ISealDataCallBack : IJavaObject {
		/// <summary>
		/// The list elements are SealDataModel peers, each exposing a seal ID, a name and a Base64
		/// image field.
		/// </summary>
		[Register ("onResult", "(Ljava/util/List;Lcn/alrilix/selrolio/CertApiException;)V", "")]
		void OnResult (global::System.Collections.Generic.IList<global::CN.Top.QR.Sdk.E.SealDataModel> p0, global::CN.Alrilix.Selrolio.CertApiException p1);
	}
}
