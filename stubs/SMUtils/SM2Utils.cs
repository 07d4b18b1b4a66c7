// Stand-in for the SMUtils library's SM2Utils: SM2 public-key encryption (BouncyCastle) of UTF-8
// text. Ciphertext is lower-case hex of C1||C3||C2, C1 an uncompressed point (starts "04").
// The one key pair is the setting sm2key.json next to this assembly (PublicKey: hex point,
// PrivateKey: hex scalar); the app and the server stand-in both read it.
using System;
using System.IO;
using System.Text;
using System.Text.Json;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;

namespace SMUtils
{
    public static class SM2Utils
    {
        private static readonly X9ECParameters Curve = GMNamedCurves.GetByName("sm2p256v1");
        private static readonly ECDomainParameters Domain = new ECDomainParameters(Curve);
        private static readonly Lazy<(ECPublicKeyParameters Public, ECPrivateKeyParameters Private)> Keys = new(LoadKeys);

        public static string Encrypt(string plainText)
        {
            // An empty body (GetLastVersion posts one) has nothing to encipher and stays empty.
            if (string.IsNullOrEmpty(plainText))
                return "";
            var engine = new SM2Engine(SM2Engine.Mode.C1C3C2);
            engine.Init(true, new ParametersWithRandom(Keys.Value.Public, new SecureRandom()));
            byte[] data = Encoding.UTF8.GetBytes(plainText);
            return Hex.ToHexString(engine.ProcessBlock(data, 0, data.Length));
        }

        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return "";
            var engine = new SM2Engine(SM2Engine.Mode.C1C3C2);
            engine.Init(false, Keys.Value.Private);
            byte[] data = Hex.Decode(cipherText);
            return Encoding.UTF8.GetString(engine.ProcessBlock(data, 0, data.Length));
        }

        private static (ECPublicKeyParameters, ECPrivateKeyParameters) LoadKeys()
        {
            string dir = Path.GetDirectoryName(typeof(SM2Utils).Assembly.Location);
            string file = Path.Combine(string.IsNullOrEmpty(dir) ? AppContext.BaseDirectory : dir, "sm2key.json");
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            var pub = Curve.Curve.DecodePoint(Hex.Decode(doc.RootElement.GetProperty("PublicKey").GetString()));
            var d = new BigInteger(doc.RootElement.GetProperty("PrivateKey").GetString(), 16);
            return (new ECPublicKeyParameters(pub, Domain), new ECPrivateKeyParameters(d, Domain));
        }
    }
}
