// Stand-in for the certificate SDK's Java class cn.top.QR.sdk.main.SFQRCodeSignSDK (the methods
// CertService calls): the phone's certificate users (activated from a `sfqr:<type>:<certUserId>:<nonce>`
// QR payload, bound with an admin PIN and a safety PIN), their RSA keys and X.509 certificates (a
// signing and an encryption pair, issued by the SDK's own CA key), CMS signatures and envelopes (BouncyCastle's CMS). State lives
// in the app's files folder (the phone's keystore); PINs are kept as PBKDF2 hashes. Answers go
// straight to the .NET callback peer; errors as CertApiException with the SDK's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using CN.Alrilix.Selrolio;
using CN.Top.QR.Sdk.Bean;
using CN.Top.QR.Sdk.Callback;
using Java.Interop;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Collections;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace CertSdk
{
    sealed class QRCodeSignSdk : IJavaClass
    {
        const string CaName = "CN=SFQR Mobile CA, O=QR Sign SDK";

        sealed class User
        {
            public string AdminPin, SafePin, Key, Cert, EncKey, EncCert;
        }

        sealed class Store
        {
            public string Current, CaKey;
            public Dictionary<string, User> Users = new Dictionary<string, User>();
        }

        sealed class SdkError : Exception
        {
            public readonly int Code;

            public SdkError(string name) : base(name)
            {
                Code = SdkLibrary.QRErrorCode[name];
            }
        }

        static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };
        Store store;
        string path;

        Store Data => store ?? throw new SdkError("SDKHasNotInitized");

        public object Invoke(Java.Lang.Object self, string member, string signature, object[] args)
        {
            switch (member)
            {
                case "sdkInit": return Reply(args[4], () => Init(args[0], (string)args[3]));
                case "getCurrentUserID": return store?.Current;
                case "checkUserActiveStatus": return Find((string)args[0])?.SafePin != null;
                case "checkUserHasCert": return Find((string)args[0])?.Cert != null;
                case "setUser": return Reply(args[1], () => SetUser((string)args[0]));
                case "qrCodeActive": return Reply(args[1], () => Activate((string)args[0]));
                case "bindUser": return Reply(args[3], () => Bind((string)args[0], (string)args[1], (string)args[2]));
                case "changeUserPinWithOriginPin": return Reply(args[2], () => ChangePin(Bound().SafePin, (string)args[0], (string)args[1]));
                case "resetUserSafePin": return Reply(args[2], () => ChangePin(Bound().AdminPin, (string)args[0], (string)args[1]));
                case "enrollCertWithPin": return Reply(args[3], () => Enroll((string)args[0], (string)args[1], (int)args[2]));
                case "getActiveCertInfo": return Reply(args[0], CertInfo);
                case "handleQrCode": return Reply(args[1], () => Parse((string)args[0], "QRCodeParseFailure")[0]);
                case "qrCodeRecognizeID": return Reply(args[2], () => Recognize((string)args[0], (string)args[1]));
                case "msa_signP7": return Reply(args[4], () => Sign((byte[])args[0], (string)args[1], (bool)args[2], (string)args[3]));
                case "msa_encryptP7": return Reply(args[2], () => Encrypt((byte[])args[0], (string)args[1]));
                case "msa_decryptP7": return Reply(args[2], () => Decrypt((byte[])args[0], (string)args[1]));
            }
            throw new MissingMethodException("cn/top/QR/sdk/main/SFQRCodeSignSDK", member);
        }

        /// <summary>Runs the work and answers the callback: its result, or the SDK error.</summary>
        static object Reply(object callback, Func<object> work)
        {
            object result = null;
            CertApiException error = null;
            try
            {
                result = work();
            }
            catch (SdkError e)
            {
                error = new CertApiException(e.Code);
            }
            switch (callback)
            {
                case IQRCommonCallBack cb: cb.OnResult(error); break;
                case IQrActiveCallBack cb: cb.OnResult((string)result, error); break;
                case IQRHandleQrCodeCallBack cb: cb.OnResult((string)result, error); break;
                case IQRSignCodeCallBack cb: cb.OnResult((string)result, error); break;
                case IQREncryptCallBack cb: cb.OnResult((string)result, error); break;
                case IQRDencryptCallBack cb: cb.OnResult((string)result, error); break;
                case IQRGetCertListCallBack cb: cb.OnResult((IList<string>)result, error); break;
                case IQRGetCertInfoCallBack cb: cb.OnResult((IList<QRCertBean>)result, error); break;
            }
            return null;
        }

        /// <summary>sdkInit(context, service URL, package name, keystore folder).</summary>
        object Init(object context, string folder)
        {
            if (context == null || string.IsNullOrEmpty(folder))
                throw new SdkError("ErrorParametersInput");
            Directory.CreateDirectory(folder);
            path = Path.Combine(folder, "sfqrsdk.keystore");
            store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path), json) : new Store();
            return null;
        }

        void Save() => File.WriteAllText(path, JsonSerializer.Serialize(store, json));

        User Find(string id) => id != null && store != null && store.Users.TryGetValue(id, out var u) ? u : null;

        User Get(string id) => Data.Users.TryGetValue(id ?? "", out var u) ? u : throw new SdkError("UserIsNotExist");

        User Current() => Get(Data.Current);

        User Bound()
        {
            var u = Current();
            return u.SafePin != null ? u : throw new SdkError("MKeyUserNotBind");
        }

        User WithCert(string pin)
        {
            var u = Bound();
            if (u.Cert == null)
                throw new SdkError("UserHasNoCert");
            if (!Verify(u.SafePin, pin))
                throw new SdkError("VERIFY_PIN_FAILURE");
            return u;
        }

        /// <summary>`sfqr:<type>:<certUserId>:<nonce>` → type, certUserId, nonce.</summary>
        static string[] Parse(string payload, string error)
        {
            var m = Regex.Match(payload ?? "", "^sfqr:(\\d+):([^:]+):(.+)$");
            return m.Success ? new[] { m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value } : throw new SdkError(error);
        }

        static string Hash(string pin)
        {
            if (string.IsNullOrEmpty(pin))
                throw new SdkError("ErrorParametersInput");
            var salt = RandomNumberGenerator.GetBytes(16);
            return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(pin, salt, 20000, HashAlgorithmName.SHA256, 32));
        }

        static bool Verify(string hash, string pin)
        {
            var parts = hash.Split(':');
            var expected = Convert.FromBase64String(parts[1]);
            return pin != null && CryptographicOperations.FixedTimeEquals(expected, Rfc2898DeriveBytes.Pbkdf2(pin, Convert.FromBase64String(parts[0]), 20000, HashAlgorithmName.SHA256, 32));
        }

        object SetUser(string id)
        {
            Get(id);
            store.Current = id;
            Save();
            return null;
        }

        object Activate(string payload)
        {
            var qr = Parse(payload, "QRCodeActiveBusinessDataParseFailure");
            if (qr[0] != "1")
                throw new SdkError("QRCodeActiveBusinessDataParseFailure");
            if (!Data.Users.ContainsKey(qr[1]))
                store.Users[qr[1]] = new User();
            store.Current = qr[1];
            Save();
            return qr[1];
        }

        object Bind(string id, string adminPin, string safePin)
        {
            var u = Get(id);
            if (u.AdminPin != null && !Verify(u.AdminPin, adminPin))
                throw new SdkError("VERIFY_PIN_FAILURE");
            u.AdminPin = Hash(adminPin);
            u.SafePin = Hash(safePin);
            store.Current = id;
            Save();
            return null;
        }

        /// <summary>Sets a new safety PIN once pin matches hash (the old safety PIN, or the admin PIN for a reset).</summary>
        object ChangePin(string hash, string pin, string newPin)
        {
            if (!Verify(hash, pin))
                throw new SdkError("VERIFY_PIN_FAILURE");
            Current().SafePin = Hash(newPin);
            Save();
            return null;
        }

        /// <summary>Two new key pairs (algorithm, bits), a signing and an encryption certificate, issued by the SDK's CA key.</summary>
        object Enroll(string pin, string algorithm, int bits)
        {
            var u = Bound();
            if (u.Cert != null)
                throw new SdkError("UserHasExistedCert");
            if (!Verify(u.SafePin, pin))
                throw new SdkError("VERIFY_PIN_FAILURE");
            if (algorithm != "RSA")
                throw new SdkError("GenerateCertSignRequestFailure");
            using var ca = RSA.Create();
            store.CaKey ??= Convert.ToBase64String(ca.ExportPkcs8PrivateKey());
            ca.ImportPkcs8PrivateKey(Convert.FromBase64String(store.CaKey), out _);
            u.Cert = Issue(ca, bits, X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation, out u.Key);
            u.EncCert = Issue(ca, bits, X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DataEncipherment, out u.EncKey);
            Save();
            return new List<string> { u.Cert, u.EncCert };
        }

        /// <summary>A certificate (base64 DER) for the current user with a new key (out: base64 PKCS#8).</summary>
        string Issue(RSA ca, int bits, X509KeyUsageFlags usage, out string privateKey)
        {
            using var key = RSA.Create(bits);
            var request = new CertificateRequest("CN=" + store.Current, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            request.CertificateExtensions.Add(new X509KeyUsageExtension(usage, true));
            var serial = RandomNumberGenerator.GetBytes(16);
            serial[0] &= 0x7F;
            var now = DateTimeOffset.Now;
            using var cert = request.Create(new X500DistinguishedName(CaName), X509SignatureGenerator.CreateForRSA(ca, RSASignaturePadding.Pkcs1), now.AddMinutes(-5), now.AddYears(1), serial);
            privateKey = Convert.ToBase64String(key.ExportPkcs8PrivateKey());
            return Convert.ToBase64String(cert.RawData);
        }

        /// <summary>The signing certificate, then the encryption certificate.</summary>
        object CertInfo()
        {
            var u = Current();
            if (u.Cert == null)
                throw new SdkError("UserHasNoCert");
            var list = new List<QRCertBean>();
            foreach (var b64 in new[] { u.Cert, u.EncCert })
            {
                if (b64 == null)
                    continue;
                var der = Convert.FromBase64String(b64);
                using var cert = X509CertificateLoader.LoadCertificate(der);
                list.Add(new QRCertBean
                {
                    Username = store.Current,
                    Subject = cert.Subject,
                    Issuer = cert.Issuer,
                    SerialNumber = cert.SerialNumber,
                    BeginDate = cert.NotBefore.ToString("yyyy-MM-dd HH:mm:ss"),
                    FinalDate = cert.NotAfter.ToString("yyyy-MM-dd HH:mm:ss"),
                    Version = cert.Version,
                    Base64Buffer = b64,
                    HexMd5Buffer = Convert.ToHexString(MD5.HashData(der)),
                });
            }
            return list;
        }

        object Recognize(string payload, string pin)
        {
            var qr = Parse(payload, "QRCodeAuthenBusinessDataParseFailure");
            WithCert(pin);
            if (qr[1] != store.Current)
                throw new SdkError("CheckQrCodeNotMatchedUser");
            return store.Current;
        }

        static BcCertificate BcCert(string b64) => new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(Convert.FromBase64String(b64));

        /// <summary>CMS SignedData (base64), the content inside when contain. The keys are RSA: SHA-256 takes SM3's place.</summary>
        object Sign(byte[] data, string pin, bool contain, string hashAlg)
        {
            var u = WithCert(pin);
            var digest = string.IsNullOrEmpty(hashAlg) || hashAlg.ToUpperInvariant() == "SM3" ? "SHA256" : hashAlg.ToUpperInvariant().Replace("-", "");
            var cert = BcCert(u.Cert);
            var generator = new CmsSignedDataGenerator();
            try
            {
                generator.AddSignerInfoGenerator(new SignerInfoGeneratorBuilder().Build(new Asn1SignatureFactory(digest + "WITHRSA", PrivateKeyFactory.CreateKey(Convert.FromBase64String(u.Key))), cert));
            }
            catch (Exception e) when (e is ArgumentException || e is SecurityUtilityException)
            {
                throw new SdkError("ErrorParametersInput");
            }
            generator.AddCertificates(CollectionUtilities.CreateStore(new[] { cert }));
            return Convert.ToBase64String(generator.Generate(new CmsProcessableByteArray(data ?? new byte[0]), contain).GetEncoded());
        }

        /// <summary>CMS EnvelopedData (base64, AES-256) for the encryption certificate of user id.</summary>
        object Encrypt(byte[] data, string id)
        {
            var u = Get(id);
            if (u.Cert == null)
                throw new SdkError("UserHasNoCert");
            if (u.EncCert == null)
                throw new SdkError("UserHasNoEncCert");
            var generator = new CmsEnvelopedDataGenerator();
            generator.AddKeyTransRecipient(BcCert(u.EncCert));
            return Convert.ToBase64String(generator.Generate(new CmsProcessableByteArray(data ?? new byte[0]), CmsEnvelopedGenerator.Aes256Cbc).GetEncoded());
        }

        /// <summary>Opens an envelope given as base64 text with the encryption key; the content comes back as UTF-8 text.</summary>
        object Decrypt(byte[] envelope, string pin)
        {
            var u = WithCert(pin);
            if (u.EncCert == null)
                throw new SdkError("UserHasNoEncCert");
            try
            {
                var cert = BcCert(u.EncCert);
                var recipient = new CmsEnvelopedData(Convert.FromBase64String(Encoding.UTF8.GetString(envelope))).GetRecipientInfos()
                    .GetFirstRecipient(new RecipientID { Issuer = cert.IssuerDN, SerialNumber = cert.SerialNumber });
                return Encoding.UTF8.GetString(recipient.GetContent(PrivateKeyFactory.CreateKey(Convert.FromBase64String(u.EncKey))));
            }
            catch (Exception e) when (e is FormatException || e is CmsException || e is CryptoException || e is NullReferenceException || e is ArgumentException)
            {
                throw new SdkError("QRCodeDecryptDataFailure");
            }
        }
    }
}
