using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Aldefen.Callback {

	[Register ("com/aldefen/callback/CommonCallBack", DoNotGenerateAcw=true)]
	public partial interface ICommonCallBack : IJavaObject {
	}

	[Register ("com/aldefen/callback/DecryptCallBack", DoNotGenerateAcw=true)]
	public partial interface IDecryptCallBack : IJavaObject {
	}

	[Register ("com/aldefen/callback/EnrollCertCallBack", DoNotGenerateAcw=true)]
	public partial interface IEnrollCertCallBack : IJavaObject {
	}

	[Register ("com/aldefen/callback/GenCsrCallBack", DoNotGenerateAcw=true)]
	public partial interface IGenCsrCallBack : IJavaObject {
	}

	[Register ("com/aldefen/callback/GetCertCallBack", DoNotGenerateAcw=true)]
	public partial interface IGetCertCallBack : IJavaObject {
	}

	[Register ("com/aldefen/callback/SignCallBack", DoNotGenerateAcw=true)]
	public partial interface ISignCallBack : IJavaObject {
	}
}
