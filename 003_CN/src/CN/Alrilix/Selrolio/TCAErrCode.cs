/*
 * Exposes the int error codes declared as static fields on the Java class
 * cn/alrilix/selrolio/TCAErrCode to C#, along with one static Java method. Every property getter
 * and setter goes through the single shared _members table, which finds the Java field by name and
 * JNI type and reads or writes it on each access. The values therefore live on the Java side and
 * are not copied into C# constants. The constructors and the Threshold members connect the type to
 * the Java.Lang.Object peer machinery. This lets an instance wrap a Java object, whether C#
 * created it or Java handed it over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Alrilix.Selrolio {
	/// <summary>
	/// Binds the Java class cn/alrilix/selrolio/TCAErrCode. DoNotGenerateAcw = true means no Java
	/// wrapper class is built from this type, so the Java class must already exist in the app's
	/// Java code under exactly this name, or loading it fails at run time.
	/// </summary>
	[global::Android.Runtime.Register ("cn/alrilix/selrolio/TCAErrCode", DoNotGenerateAcw = true)]
	public class TCAErrCode : global::Java.Lang.Object {


		/// <summary>
		/// The name in Register is the Java field this property stands for. The key strings used in
		/// get and set below must name that same field. Renaming the C# property is free, but a
		/// change to the field name has to be made in all three places at once.
		/// </summary>
		[global::Android.Runtime.Register ("ERROR_DELETE_USERDATA_FAILURE")]
		public static int ErrorDeleteUserdataFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERROR_DELETE_USERDATA_FAILURE.I");
			}
			// Writing stores into the Java static itself. Any Java code that reads this field
			// afterwards sees the new value as well, not just C# callers.
			set {
				_members.StaticFields.SetValue ("ERROR_DELETE_USERDATA_FAILURE.I", value);
			}
		}


		/// <summary>
		/// These are properties rather than const fields, so they cannot be used as case labels in
		/// a C# switch. Compare a returned code with if and ==, or copy the property into a local
		/// first.
		/// </summary>
		[global::Android.Runtime.Register ("ERROR_GET_COOPERKEYID_FAILURE")]
		public static int ErrorGetCooperkeyidFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERROR_GET_COOPERKEYID_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERROR_GET_COOPERKEYID_FAILURE.I", value);
			}
		}


		/// <summary>
		/// Only the Java class decides this number. Nothing in the binding checks that it differs
		/// from the other codes, so two properties can return the same value if the Java side
		/// declares them equal.
		/// </summary>
		[global::Android.Runtime.Register ("ERROR_GET_KEYPIN")]
		public static int ErrorGetKeypin {
			get {
				return _members.StaticFields.GetInt32Value ("ERROR_GET_KEYPIN.I");
			}
			set {
				_members.StaticFields.SetValue ("ERROR_GET_KEYPIN.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERROR_GET_PINHASH")]
		public static int ErrorGetPinhash {
			// By the JNI rules for static field lookup, the first read of any of these statics
			// initializes the Java class if that has not happened yet. Its static initializers run
			// before the value comes back.
			get {
				return _members.StaticFields.GetInt32Value ("ERROR_GET_PINHASH.I");
			}
			set {
				_members.StaticFields.SetValue ("ERROR_GET_PINHASH.I", value);
			}
		}


		/// <summary>
		/// A value assigned through this setter lasts only as long as the loaded Java class in the
		/// running process. Nothing here stores it anywhere else.
		/// </summary>
		[global::Android.Runtime.Register ("ERROR_IMPORT_ENC_COOPERATIVE_KEY")]
		public static int ErrorImportEncCooperativeKey {
			get {
				return _members.StaticFields.GetInt32Value ("ERROR_IMPORT_ENC_COOPERATIVE_KEY.I");
			}
			set {
				_members.StaticFields.SetValue ("ERROR_IMPORT_ENC_COOPERATIVE_KEY.I", value);
			}
		}


		/// <summary>
		/// In a hot path, read this once into a local. Each access is a JNI call, not a plain
		/// memory load.
		/// </summary>
		[global::Android.Runtime.Register ("ERROR_PKCS7_DECRYPT_MESSAGE")]
		public static int ErrorPkcs7DecryptMessage {
			get {
				return _members.StaticFields.GetInt32Value ("ERROR_PKCS7_DECRYPT_MESSAGE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERROR_PKCS7_DECRYPT_MESSAGE.I", value);
			}
		}


		/// <summary>
		/// The property is static, so reading it needs no TCAErrCode instance. The public
		/// constructor does not have to run before any of these codes can be read.
		/// </summary>
		[global::Android.Runtime.Register ("ERROR_SAVE_DEV_KEY_FAILURE")]
		public static int ErrorSaveDevKeyFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERROR_SAVE_DEV_KEY_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERROR_SAVE_DEV_KEY_FAILURE.I", value);
			}
		}


		/// <summary>
		/// Java int and C# int are both 32-bit signed. The value crosses JNI with no widening,
		/// narrowing or sign change, so negative codes come through intact.
		/// </summary>
		[global::Android.Runtime.Register ("ERROR_USER_NOT_EXIST")]
		public static int ErrorUserNotExist {
			get {
				return _members.StaticFields.GetInt32Value ("ERROR_USER_NOT_EXIST.I");
			}
			set {
				_members.StaticFields.SetValue ("ERROR_USER_NOT_EXIST.I", value);
			}
		}


		/// <summary>
		/// Only the quoted strings take part in the Java lookup. Renaming this C# property
		/// therefore leaves the Java binding intact, although C# callers that use the old name
		/// would need updating.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_ACTIVATION_RESPONSE_FAILURE")]
		public static int ErrActivationResponseFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_ACTIVATION_RESPONSE_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_ACTIVATION_RESPONSE_FAILURE.I", value);
			}
		}


		/// <summary>
		/// The get and set of each code use an identical key. If one is edited and the other is
		/// not, reads and writes point at different Java fields, or at none.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_ALREADY_HAVE_USER")]
		public static int ErrAlreadyHaveUser {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_ALREADY_HAVE_USER.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_ALREADY_HAVE_USER.I", value);
			}
		}


		/// <summary>
		/// The getter and setter take no lock. If one thread sets a code while another reads it,
		/// the reader gets whichever value the Java static holds at that instant.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_BAD_NONCE")]
		public static int ErrBadNonce {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_BAD_NONCE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_BAD_NONCE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_BAD_PADDING")]
		public static int ErrBadPadding {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_BAD_PADDING.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_BAD_PADDING.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_BAD_PKCS7TYPE")]
		public static int ErrBadPkcs7type {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_BAD_PKCS7TYPE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_BAD_PKCS7TYPE.I", value);
			}
		}


		/// <summary>
		/// A getter can throw instead of returning a code if the field cannot be found as an int.
		/// Callers that map failures to these codes get an exception at that point, not a fallback
		/// value.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_BAD_PROVIDER")]
		public static int ErrBadProvider {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_BAD_PROVIDER.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_BAD_PROVIDER.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_BAD_RECOVERABLEKEY")]
		public static int ErrBadRecoverablekey {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_BAD_RECOVERABLEKEY.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_BAD_RECOVERABLEKEY.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_BAD_URL")]
		public static int ErrBadUrl {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_BAD_URL.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_BAD_URL.I", value);
			}
		}


		/// <summary>
		/// Nothing here caches the last value read. A change that Java code makes to this static is
		/// seen by the very next C# read.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_BINDING_USER_FAILURE")]
		public static int ErrBindingUserFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_BINDING_USER_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_BINDING_USER_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CERT_BADSIGN")]
		public static int ErrCertBadsign {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CERT_BADSIGN.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CERT_BADSIGN.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CERT_BYKEYSTORE")]
		public static int ErrCertBykeystore {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CERT_BYKEYSTORE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CERT_BYKEYSTORE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CERT_CSRTOPEM")]
		public static int ErrCertCsrtopem {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CERT_CSRTOPEM.I");
			}
			// Assigning a number that another code already holds is accepted. Nothing in the
			// setter rejects duplicates.
			set {
				_members.StaticFields.SetValue ("ERR_CERT_CSRTOPEM.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CERT_ENCODING")]
		public static int ErrCertEncoding {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CERT_ENCODING.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CERT_ENCODING.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CERT_EXCEPTION")]
		public static int ErrCertException {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CERT_EXCEPTION.I");
			}
			set {
				// The setter passes the int straight to JNI without validation. Zero, negative and
				// duplicate values are all written exactly as given.
				_members.StaticFields.SetValue ("ERR_CERT_EXCEPTION.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CERT_NOTYETVALID")]
		public static int ErrCertNotyetvalid {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CERT_NOTYETVALID.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CERT_NOTYETVALID.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CERT_PARSINGERR")]
		public static int ErrCertParsingerr {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CERT_PARSINGERR.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CERT_PARSINGERR.I", value);
			}
		}


		/// <summary>
		/// The Java field is named exactly ERR_CERT_SIGNATRUE. The attribute and both key strings
		/// must keep that spelling, because changing it on the C# side alone breaks the field
		/// lookup.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_CERT_SIGNATRUE")]
		public static int ErrCertSignatrue {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CERT_SIGNATRUE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CERT_SIGNATRUE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CERT_UNKNOWNCA")]
		public static int ErrCertUnknownca {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CERT_UNKNOWNCA.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CERT_UNKNOWNCA.I", value);
			}
		}


		/// <summary>
		/// ERR_CERT_UNKNOWSTATU and ERR_OCSP_UNKNOWSTATU, further down, are two separate Java
		/// fields. The shared suffix does not make them share a value unless the Java class
		/// declares them equal.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_CERT_UNKNOWSTATU")]
		public static int ErrCertUnknowstatu {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CERT_UNKNOWSTATU.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CERT_UNKNOWSTATU.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CERT_UNLIC")]
		public static int ErrCertUnlic {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CERT_UNLIC.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CERT_UNLIC.I", value);
			}
		}


		/// <summary>
		/// ERR_CHAGE_PIN_RESPONSE_FAILURE and ERR_CHANGE_USER_PIN_FAILURE, just below, are distinct
		/// fields whose names differ in more than one place. Keep each key string exactly as the
		/// Java class spells it.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_CHAGE_PIN_RESPONSE_FAILURE")]
		public static int ErrChagePinResponseFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CHAGE_PIN_RESPONSE_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CHAGE_PIN_RESPONSE_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CHANGE_USER_PIN_FAILURE")]
		public static int ErrChangeUserPinFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CHANGE_USER_PIN_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CHANGE_USER_PIN_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CMS_BADSIGN")]
		public static int ErrCmsBadsign {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CMS_BADSIGN.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CMS_BADSIGN.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CONTENTTYPE")]
		public static int ErrContenttype {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CONTENTTYPE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CONTENTTYPE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CONV_CERT")]
		public static int ErrConvCert {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CONV_CERT.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CONV_CERT.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_COOPERATIVE_DECRYPT")]
		public static int ErrCooperativeDecrypt {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_COOPERATIVE_DECRYPT.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_COOPERATIVE_DECRYPT.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_COOPERSIGN_RESPONSE_FAILURE")]
		public static int ErrCoopersignResponseFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_COOPERSIGN_RESPONSE_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_COOPERSIGN_RESPONSE_FAILURE.I", value);
			}
		}


		/// <summary>
		/// ERR_CRL is a field of its own. The ERR_CRL_ fields that follow are separate statics, so
		/// testing for this code does not also match them.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_CRL")]
		public static int ErrCrl {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CRL.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CRL.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CRL_OUTDATE")]
		public static int ErrCrlOutdate {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CRL_OUTDATE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CRL_OUTDATE.I", value);
			}
		}


		/// <summary>
		/// Each of the four ERR_CRL_THREAD fields has its own getter. A caller that wants to treat
		/// them alike has to compare against each property in turn, since nothing here groups them.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_CRL_THREADERROR")]
		public static int ErrCrlThreaderror {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CRL_THREADERROR.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CRL_THREADERROR.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CRL_THREADRUNNING")]
		public static int ErrCrlThreadrunning {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CRL_THREADRUNNING.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CRL_THREADRUNNING.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CRL_THREADSTOP")]
		public static int ErrCrlThreadstop {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CRL_THREADSTOP.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CRL_THREADSTOP.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CRL_THREADWAITING")]
		public static int ErrCrlThreadwaiting {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CRL_THREADWAITING.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CRL_THREADWAITING.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_CRT_NOT_BELONG_TO_USER")]
		public static int ErrCrtNotBelongToUser {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_CRT_NOT_BELONG_TO_USER.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_CRT_NOT_BELONG_TO_USER.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_DATE_FORMAT")]
		public static int ErrDateFormat {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_DATE_FORMAT.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_DATE_FORMAT.I", value);
			}
		}


		/// <summary>
		/// ERR_DEC_PKCS7 is separate from ERR_PKCS7_DECRYPT_NOCERT and ERROR_PKCS7_DECRYPT_MESSAGE.
		/// Similar names mean nothing for equality; only the returned numbers do.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_DEC_PKCS7")]
		public static int ErrDecPkcs7 {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_DEC_PKCS7.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_DEC_PKCS7.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_DUPLICATE_KSNAME")]
		public static int ErrDuplicateKsname {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_DUPLICATE_KSNAME.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_DUPLICATE_KSNAME.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_ENCODE")]
		public static int ErrEncode {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_ENCODE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_ENCODE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_ENCODECERT")]
		public static int ErrEncodecert {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_ENCODECERT.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_ENCODECERT.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_ENROLL_CERT_RESPONSE_FAILURE")]
		public static int ErrEnrollCertResponseFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_ENROLL_CERT_RESPONSE_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_ENROLL_CERT_RESPONSE_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_FILE_NOTFOUND")]
		public static int ErrFileNotfound {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_FILE_NOTFOUND.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_FILE_NOTFOUND.I", value);
			}
		}


		/// <summary>
		/// Like every getter in this class, this one returns the raw int from Java. No enum or
		/// message is attached, so any mapping from number to meaning has to be done by the caller.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_FIRST_SET_PIN")]
		public static int ErrFirstSetPin {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_FIRST_SET_PIN.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_FIRST_SET_PIN.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_GENCOOPERKEY_RESPONSE_FAILURE")]
		public static int ErrGencooperkeyResponseFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_GENCOOPERKEY_RESPONSE_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_GENCOOPERKEY_RESPONSE_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_GENERATE_ENVELOPDATA")]
		public static int ErrGenerateEnvelopdata {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_GENERATE_ENVELOPDATA.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_GENERATE_ENVELOPDATA.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_GENERATE_MKEY_FAILURE")]
		public static int ErrGenerateMkeyFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_GENERATE_MKEY_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_GENERATE_MKEY_FAILURE.I", value);
			}
		}


		/// <summary>
		/// ERR_GET_MKEY_FAILURE and ERR_GET_MKEY_PUBLIC_FAILURE are each looked up by their full
		/// names. The shorter name does not match the longer field as a prefix.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_GET_MKEY_FAILURE")]
		public static int ErrGetMkeyFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_GET_MKEY_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_GET_MKEY_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_GET_MKEY_PUBLIC_FAILURE")]
		public static int ErrGetMkeyPublicFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_GET_MKEY_PUBLIC_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_GET_MKEY_PUBLIC_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_GET_TOBESIGN_FAILURE")]
		public static int ErrGetTobesignFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_GET_TOBESIGN_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_GET_TOBESIGN_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_ILLEGAL_BLOCK")]
		public static int ErrIllegalBlock {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_ILLEGAL_BLOCK.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_ILLEGAL_BLOCK.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_INNER_ADD_STORE_FAILURE")]
		public static int ErrInnerAddStoreFailure {
			// A getter like this one can be called before any other member of the class. The first
			// field access also resolves the Java class through _members.
			get {
				return _members.StaticFields.GetInt32Value ("ERR_INNER_ADD_STORE_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_INNER_ADD_STORE_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_INVALID_ALGPARAMET")]
		public static int ErrInvalidAlgparamet {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_INVALID_ALGPARAMET.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_INVALID_ALGPARAMET.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_INVALID_KEY")]
		public static int ErrInvalidKey {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_INVALID_KEY.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_INVALID_KEY.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_INVALID_KEYSPEC")]
		public static int ErrInvalidKeyspec {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_INVALID_KEYSPEC.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_INVALID_KEYSPEC.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_JSON_PARSING")]
		public static int ErrJsonParsing {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_JSON_PARSING.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_JSON_PARSING.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_KEYSTORE_NAME")]
		public static int ErrKeystoreName {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_KEYSTORE_NAME.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_KEYSTORE_NAME.I", value);
			}
		}


		/// <summary>
		/// ERR_LICENSE and the two ERR_LICENSE_ fields after it are three separate codes. Comparing
		/// against one of them matches only that one.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_LICENSE")]
		public static int ErrLicense {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_LICENSE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_LICENSE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_LICENSE_BADVER")]
		public static int ErrLicenseBadver {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_LICENSE_BADVER.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_LICENSE_BADVER.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_LICENSE_EXPIRE")]
		public static int ErrLicenseExpire {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_LICENSE_EXPIRE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_LICENSE_EXPIRE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_LOAD_KEYSTORE")]
		public static int ErrLoadKeystore {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_LOAD_KEYSTORE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_LOAD_KEYSTORE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_MKEYSTORE_INIT_FAILURE")]
		public static int ErrMkeystoreInitFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_MKEYSTORE_INIT_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_MKEYSTORE_INIT_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_MKEYSTORE_SAVE_FAILURE")]
		public static int ErrMkeystoreSaveFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_MKEYSTORE_SAVE_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_MKEYSTORE_SAVE_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_NEED_VERIFY_PIN")]
		public static int ErrNeedVerifyPin {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_NEED_VERIFY_PIN.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_NEED_VERIFY_PIN.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_NOFOUND_CACERT")]
		public static int ErrNofoundCacert {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_NOFOUND_CACERT.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_NOFOUND_CACERT.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_NOFOUND_KEYSTORE")]
		public static int ErrNofoundKeystore {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_NOFOUND_KEYSTORE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_NOFOUND_KEYSTORE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_NOFOUND_NONCE")]
		public static int ErrNofoundNonce {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_NOFOUND_NONCE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_NOFOUND_NONCE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_NOFOUND_PRIKEY")]
		public static int ErrNofoundPrikey {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_NOFOUND_PRIKEY.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_NOFOUND_PRIKEY.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_NOFOUND_TRUSTCA")]
		public static int ErrNofoundTrustca {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_NOFOUND_TRUSTCA.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_NOFOUND_TRUSTCA.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_NOTFIND_CERTSTORE")]
		public static int ErrNotfindCertstore {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_NOTFIND_CERTSTORE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_NOTFIND_CERTSTORE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_NOTFIND_KEYUSAGE")]
		public static int ErrNotfindKeyusage {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_NOTFIND_KEYUSAGE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_NOTFIND_KEYUSAGE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_NOTFIND_PROVIDER")]
		public static int ErrNotfindProvider {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_NOTFIND_PROVIDER.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_NOTFIND_PROVIDER.I", value);
			}
		}


		/// <summary>
		/// Deleting or renaming the Java field still compiles here. The failure shows up only when
		/// this getter or setter is actually called.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_NO_IMPL")]
		public static int ErrNoImpl {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_NO_IMPL.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_NO_IMPL.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_OCSP_BAD_GEN")]
		public static int ErrOcspBadGen {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_OCSP_BAD_GEN.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_OCSP_BAD_GEN.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_OCSP_GENREQUEST")]
		public static int ErrOcspGenrequest {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_OCSP_GENREQUEST.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_OCSP_GENREQUEST.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_OCSP_UNKNOWSTATU")]
		public static int ErrOcspUnknowstatu {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_OCSP_UNKNOWSTATU.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_OCSP_UNKNOWSTATU.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_OPERATORCREATION")]
		public static int ErrOperatorcreation {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_OPERATORCREATION.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_OPERATORCREATION.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PARAMETER_INPUT")]
		public static int ErrParameterInput {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PARAMETER_INPUT.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PARAMETER_INPUT.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PBEDEC")]
		public static int ErrPbedec {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PBEDEC.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PBEDEC.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PBEENC")]
		public static int ErrPbeenc {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PBEENC.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PBEENC.I", value);
			}
		}


		/// <summary>
		/// A property's position in this class says nothing about its numeric value. To compare
		/// codes, use the value the getter returns, not the order of neighbouring properties.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_PKCS7_ATTR_ERR")]
		public static int ErrPkcs7AttrErr {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PKCS7_ATTR_ERR.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PKCS7_ATTR_ERR.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PKCS7_DECRYPT_NOCERT")]
		public static int ErrPkcs7DecryptNocert {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PKCS7_DECRYPT_NOCERT.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PKCS7_DECRYPT_NOCERT.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PKCS7_MD_VERIFY")]
		public static int ErrPkcs7MdVerify {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PKCS7_MD_VERIFY.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PKCS7_MD_VERIFY.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PKCS7_NOFOUND_CT")]
		public static int ErrPkcs7NofoundCt {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PKCS7_NOFOUND_CT.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PKCS7_NOFOUND_CT.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PKCS7_NOFOUND_MD")]
		public static int ErrPkcs7NofoundMd {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PKCS7_NOFOUND_MD.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PKCS7_NOFOUND_MD.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PKCS7_NOFOUND_ST")]
		public static int ErrPkcs7NofoundSt {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PKCS7_NOFOUND_ST.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PKCS7_NOFOUND_ST.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PKCS7_NORECIPIENT")]
		public static int ErrPkcs7Norecipient {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PKCS7_NORECIPIENT.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PKCS7_NORECIPIENT.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PKCS7_NOSIGNER")]
		public static int ErrPkcs7Nosigner {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PKCS7_NOSIGNER.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PKCS7_NOSIGNER.I", value);
			}
		}


		/// <summary>
		/// The key keeps the Java spelling FAILD. The C# property name echoes it, but only the
		/// quoted strings have to match the Java field.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_PKCS7_VERIFY_FAILD")]
		public static int ErrPkcs7VerifyFaild {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PKCS7_VERIFY_FAILD.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PKCS7_VERIFY_FAILD.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PKCS7_VERIFY_NOCERT")]
		public static int ErrPkcs7VerifyNocert {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PKCS7_VERIFY_NOCERT.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PKCS7_VERIFY_NOCERT.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PKCS7_VERIFY_NOPLAIN")]
		public static int ErrPkcs7VerifyNoplain {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PKCS7_VERIFY_NOPLAIN.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PKCS7_VERIFY_NOPLAIN.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_PLAIN_RUNAWAY")]
		public static int ErrPlainRunaway {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_PLAIN_RUNAWAY.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_PLAIN_RUNAWAY.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_REGISTER_USER_RESPONSE_FAILURE")]
		public static int ErrRegisterUserResponseFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_REGISTER_USER_RESPONSE_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_REGISTER_USER_RESPONSE_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_SIGN_FINAL_FAILURE")]
		public static int ErrSignFinalFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_SIGN_FINAL_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_SIGN_FINAL_FAILURE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_SIGN_INIT_FAILURE")]
		public static int ErrSignInitFailure {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_SIGN_INIT_FAILURE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_SIGN_INIT_FAILURE.I", value);
			}
		}


		/// <summary>
		/// ERR_STREAM and ERR_STR_ENCODING, just below, are separate fields despite sharing their
		/// first letters. Each has its own key and its own value.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_STREAM")]
		public static int ErrStream {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_STREAM.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_STREAM.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_STR_ENCODING")]
		public static int ErrStrEncoding {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_STR_ENCODING.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_STR_ENCODING.I", value);
			}
		}


		/// <summary>
		/// ERR_UNKNOWN and SFERROR_UNKNOWN, further down, are different Java fields. Code that
		/// checks for an unknown result must test both properties if it can receive either set of
		/// codes.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_UNKNOWN")]
		public static int ErrUnknown {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_UNKNOWN.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_UNKNOWN.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_UNKNOWN_ALG")]
		public static int ErrUnknownAlg {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_UNKNOWN_ALG.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_UNKNOWN_ALG.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_UNKNOWN_PADDING")]
		public static int ErrUnknownPadding {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_UNKNOWN_PADDING.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_UNKNOWN_PADDING.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_UNKNOWN_VERIFYTYPE")]
		public static int ErrUnknownVerifytype {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_UNKNOWN_VERIFYTYPE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_UNKNOWN_VERIFYTYPE.I", value);
			}
		}


		/// <summary>
		/// The setter uses the same int overload as its siblings. Assigning any C# int is accepted,
		/// and the full 32-bit range reaches Java unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("ERR_UNSUP_KSTYPE")]
		public static int ErrUnsupKstype {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_UNSUP_KSTYPE.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_UNSUP_KSTYPE.I", value);
			}
		}


		[global::Android.Runtime.Register ("ERR_VERIFY_TOP_PIN")]
		public static int ErrVerifyTopPin {
			get {
				return _members.StaticFields.GetInt32Value ("ERR_VERIFY_TOP_PIN.I");
			}
			set {
				_members.StaticFields.SetValue ("ERR_VERIFY_TOP_PIN.I", value);
			}
		}


		/// <summary>
		/// The SFERROR_ fields start here and are bound exactly like the ERROR_ and ERR_ ones
		/// above. The binding draws no line between the three prefixes.
		/// </summary>
		[global::Android.Runtime.Register ("SFERROR_ACTIVE_CODE_INVALID")]
		public static int SferrorActiveCodeInvalid {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_ACTIVE_CODE_INVALID.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_ACTIVE_CODE_INVALID.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_APP_NOT_EXISTS")]
		public static int SferrorAppNotExists {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_APP_NOT_EXISTS.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_APP_NOT_EXISTS.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_CERT_ENROLL_FAILED")]
		public static int SferrorCertEnrollFailed {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_CERT_ENROLL_FAILED.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_CERT_ENROLL_FAILED.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_CERT_LOAD_FAILED")]
		public static int SferrorCertLoadFailed {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_CERT_LOAD_FAILED.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_CERT_LOAD_FAILED.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_DB_EXCEPTION")]
		public static int SferrorDbException {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_DB_EXCEPTION.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_DB_EXCEPTION.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_DB_NOT_FIND_EXCEPTION")]
		public static int SferrorDbNotFindException {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_DB_NOT_FIND_EXCEPTION.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_DB_NOT_FIND_EXCEPTION.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_DEV_NOT_EXISTS")]
		public static int SferrorDevNotExists {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_DEV_NOT_EXISTS.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_DEV_NOT_EXISTS.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_GEN_KEY_ID_FAILED")]
		public static int SferrorGenKeyIdFailed {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_GEN_KEY_ID_FAILED.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_GEN_KEY_ID_FAILED.I", value);
			}
		}


		/// <summary>
		/// The key keeps the Java spelling SFERROR_KEY_GEN_FAILD. Both strings below must stay
		/// identical to the attribute, or reads and writes fail at run time.
		/// </summary>
		[global::Android.Runtime.Register ("SFERROR_KEY_GEN_FAILD")]
		public static int SferrorKeyGenFaild {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_KEY_GEN_FAILD.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_KEY_GEN_FAILD.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_KEY_NOT_EXISTS")]
		public static int SferrorKeyNotExists {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_KEY_NOT_EXISTS.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_KEY_NOT_EXISTS.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_KEY_STATUS_INVALID")]
		public static int SferrorKeyStatusInvalid {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_KEY_STATUS_INVALID.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_KEY_STATUS_INVALID.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_MD5_FAILED")]
		public static int SferrorMd5Failed {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_MD5_FAILED.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_MD5_FAILED.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_OAUTH_CODE_FAILED")]
		public static int SferrorOauthCodeFailed {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_OAUTH_CODE_FAILED.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_OAUTH_CODE_FAILED.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_PARAMS_ILLEGAL")]
		public static int SferrorParamsIllegal {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_PARAMS_ILLEGAL.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_PARAMS_ILLEGAL.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_PARAMS_MISS")]
		public static int SferrorParamsMiss {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_PARAMS_MISS.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_PARAMS_MISS.I", value);
			}
		}


		/// <summary>
		/// The getter returns only the field's current int. It carries no information about which
		/// call produced the error, so callers have to keep that context themselves.
		/// </summary>
		[global::Android.Runtime.Register ("SFERROR_SIGN_DATA_IS_NULL")]
		public static int SferrorSignDataIsNull {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_SIGN_DATA_IS_NULL.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_SIGN_DATA_IS_NULL.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_SIGN_FAILED")]
		public static int SferrorSignFailed {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_SIGN_FAILED.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_SIGN_FAILED.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_SIGN_KEY_PIN_NOT_MATCH")]
		public static int SferrorSignKeyPinNotMatch {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_SIGN_KEY_PIN_NOT_MATCH.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_SIGN_KEY_PIN_NOT_MATCH.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_UNKNOWN")]
		public static int SferrorUnknown {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_UNKNOWN.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_UNKNOWN.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_USER_CALL_SERVER_ERROR")]
		public static int SferrorUserCallServerError {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_USER_CALL_SERVER_ERROR.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_USER_CALL_SERVER_ERROR.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_USER_NOT_EXISTS")]
		public static int SferrorUserNotExists {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_USER_NOT_EXISTS.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_USER_NOT_EXISTS.I", value);
			}
		}


		[global::Android.Runtime.Register ("SFERROR_USER_PIN_INVALID")]
		public static int SferrorUserPinInvalid {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_USER_PIN_INVALID.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_USER_PIN_INVALID.I", value);
			}
		}


		/// <summary>
		/// As with every code here, assigning through this setter changes the value that Java code
		/// reads from the same field. A test that sets a code should therefore restore the old
		/// value afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("SFERROR_USER_STATUS_IS_LOCKED")]
		public static int SferrorUserStatusIsLocked {
			get {
				return _members.StaticFields.GetInt32Value ("SFERROR_USER_STATUS_IS_LOCKED.I");
			}
			set {
				_members.StaticFields.SetValue ("SFERROR_USER_STATUS_IS_LOCKED.I", value);
			}
		}

		/// <summary>
		/// _members is the single table shared by every property, both constructors and
		/// GenNativeRetCode. It is built during type initialization from the Java class name, which
		/// must match the class's Register attribute, together with the managed type. It then
		/// resolves the Java class and its fields and methods from the string keys used throughout
		/// this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/alrilix/selrolio/TCAErrCode", typeof (TCAErrCode));
		/// <summary>
		/// class_ref returns the raw JNI handle of the Java class held by _members. It is internal,
		/// so only code in this assembly can reach it. The handle belongs to _members, so callers
		/// must not delete or release it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members here lets the Java.Lang.Object base class use the same
		/// Java class and member lookups when it works with instances.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both Threshold members point at this binding's own Java class and managed type. The
		/// Java.Lang.Object base class uses them when it needs the bound class, not the runtime
		/// type of a subclass instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed type registered in _members, which is TCAErrCode itself, not
		/// GetType() of a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from Java, without
		/// creating a new one. The transfer argument tells the base class whether to take over the
		/// given reference or leave it with the caller.
		/// </summary>
		protected TCAErrCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps this constructor to the Java no-argument constructor, whose JNI signature is ()V.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TCAErrCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java itself created the object and then built this managed peer, Handle is
			// already set by the time this body runs. Returning here prevents a second Java object
			// from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// StartCreateInstance allocates the Java object for GetType(), so a managed
				// subclass gets an object of its own Java class rather than this one. It returns a
				// local reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// SetHandle takes ownership of that local reference under TransferLocalRef. The
				// handle is attached before the Java constructor runs, so managed code reached
				// during construction already finds this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java ()V constructor on the object allocated
				// above. Allocation, handle attachment and this call must stay in this order.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		/// <summary>
		/// Binds the static Java method genNativeRetCode, which takes one int and returns an int
		/// (JNI signature (I)I).
		/// </summary>
		[global::Android.Runtime.Register ("genNativeRetCode", "(I)I", "")]
		public unsafe static int GenNativeRetCode (int p0)
		{
			unsafe {
				// The single argument goes into a one-slot stackalloc buffer. The buffer lives
				// only for this call and needs no freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// p0 is passed to Java unchanged as a JNI int. No range check is made here, so
				// zero, negative and any other int value reach Java as given.
				__args [0] = new JniArgumentValue (p0);
				// The Java method runs synchronously, and its int result is returned as is. If it
				// throws, the Java exception surfaces as a managed exception instead of a return
				// value.
				var __rm = _members.StaticMethods.InvokeInt32Method ("genNativeRetCode.(I)I", __args);
				return __rm;
			}
		}

	}
}
