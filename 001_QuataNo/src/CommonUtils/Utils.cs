/*
 * Static helpers for input validation, runtime permissions and request signing. The phone, email
 * and ID-card checks return a bool and do not throw on malformed input; the phone and email checks
 * treat an empty value as valid. The password check throws on null. Each permission helper checks
 * one Xamarin.Essentials permission and prompts only when it is not already granted. GenSignature
 * and DictionaryToString both take a string dictionary: one builds an MD5 signature over the
 * key-sorted pairs plus a secret, and the other builds a key=value query string in the
 * dictionary's own order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuataNo.CommonUtils
{
    public class Utils
    {
        /// <summary>
        /// 验证手机号码是否有效
        /// </summary>
        /// <param name="phoneNum">手机号</param>
        /// <returns></returns>
        public static bool CheckValidPhone(string phoneNum)
        {
            //手机号为空 return ture
            if (string.IsNullOrEmpty(phoneNum))
            {
                // Null or empty passes, so callers must check for presence separately.
                return true;
            }

            // An optional prefix 0, 86 or 17951, then one of the listed three-digit prefixes and
            // eight more digits. The anchors reject any extra characters.
            var regex = new Regex(@"^(0|86|17951)?(13[0-9]|15[012356789]|166|17[3678]|18[0-9]|14[57])[0-9]{8}$");
            return regex.IsMatch(phoneNum);
        }

        /// <summary>
        /// 验证邮箱是否有效
        /// </summary>
        /// <param name="email">邮箱</param>
        /// <returns></returns>
        public static bool CheckValidEmail(string email)
        {
            //邮箱为空 return true
            if (string.IsNullOrEmpty(email))
            {
                // Null or empty passes as valid.
                return true;
            }
            var regex = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            // A value ending in a period fails even when the pattern matches.
            return regex.IsMatch(email) && !email.EndsWith(".");
        }

        /// <summary>
        /// 验证密码规则
        /// PIN需至少包含1个字母、1个数字
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        public static bool CheckValidPwd(string inputStr)
        {
            // Allows 8 to 20 characters, only letters A–Z and a–z plus digits, with at least one
            // letter and one digit. Null input makes Regex.IsMatch throw.
            var regex = @"^(?=.*[A-Za-z])(?=.*\d)[A-Za-z\d]{8,20}$";
            return Regex.IsMatch(inputStr, regex);
        }

        /// <summary>
        /// 检查存储读取权限
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> CheckStorageReadPermission()
        {
            // Prompts only when the status is not Granted. The return value reflects the status
            // after any prompt, so a denial gives false. The four helpers below follow the same
            // pattern.
            var status = await Permissions.CheckStatusAsync<Permissions.StorageRead>();
            if (status != PermissionStatus.Granted)
            {
                status = await Permissions.RequestAsync<Permissions.StorageRead>();
            }
            return status == PermissionStatus.Granted;
        }

        /// <summary>
        /// 检查相机权限
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> CheckCameraPermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.Camera>();
            if (status != PermissionStatus.Granted)
            {
                status = await Permissions.RequestAsync<Permissions.Camera>();
            }
            return status == PermissionStatus.Granted;
        }

        /// <summary>
        /// 检查读写存储权限
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> CheckStorageWritePermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
            if (status != PermissionStatus.Granted)
            {
                status = await Permissions.RequestAsync<Permissions.StorageWrite>();
            }
            return status == PermissionStatus.Granted;
        }

        /// <summary>
        /// 检查电话权限
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> CheckPhonePermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.Phone>();
            if (status != PermissionStatus.Granted)
            {
                status = await Permissions.RequestAsync<Permissions.Phone>();
            }
            return status == PermissionStatus.Granted;
        }

        /// <summary>
        /// 检查网络权限
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> CheckInternetPermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.NetworkState>();
            if (status != PermissionStatus.Granted)
            {
                status = await Permissions.RequestAsync<Permissions.NetworkState>();
            }
            return status == PermissionStatus.Granted;
        }

        /// <summary>
        /// 验证身份证格式
        /// </summary>
        /// <returns></returns>
        public static bool CheckChinaIDCardNumberFormat(string idCardNumber)
        {
            string ai = idCardNumber;
            bool flag = true;
            try
            {
                // Null input throws at Length, and the catch below turns that into false.
                if (ai.Length != 18)
                {
                    return false;
                }
                long dn = 0L;
                // The first 17 characters must parse to at least 10^16, so they are 17 digits with
                // no leading zero. The second parse, with x and X replaced by 0, then allows only
                // the last character to be x, X or a digit.
                if (!long.TryParse(ai.Remove(17), out dn) || dn < Math.Pow(10.0, 16.0) || !long.TryParse(ai.Replace('x', '0').Replace('X', '0'), out dn))
                {
                    return false;
                }
                // The first two digits must appear in the x-separated list of allowed two-digit
                // prefixes.
                if ("11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91".IndexOf(ai.Remove(2)) == -1)
                {
                    return false;
                }
                // Characters 7 to 14 are read as yyyyMMdd: "19900101" becomes "1990-01-01" after
                // the two inserts and must parse as a real date.
                string text = ai.Substring(6, 8).Insert(6, "-").Insert(4, "-");
                DateTime d;
                d = DateTime.MinValue;
                if (!DateTime.TryParse(text, out d))
                {
                    return false;
                }
                // The check-character table is indexed by the weighted digit sum modulo 11. The
                // second array holds one weight for each of the first 17 digits.
                string[] array = "1,0,x,9,8,7,6,5,4,3,2".Split(new char[]
                {
                    ','
                });
                string[] array2 = "7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2".Split(new char[]
                {
                    ','
                });
                char[] array3 = ai.Remove(17).ToCharArray();
                int num = 0;
                int num2;
                for (int i = 0; i < 17; i++)
                {
                    num += int.Parse(array2[i]) * int.Parse(array3[i].ToString());
                }

                num2 = -1;
                // The remainder picks the expected last character: 0 gives "1", 2 gives "x" and 10
                // gives "2". The input is lowercased, so X also matches.
                Math.DivRem(num, 11, out num2);
                if (array[num2] != ai.Substring(17, 1).ToLower())
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }


        /// <summary>
        /// 计算签名值
        /// </summary>
        /// <param name="secretKey"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static string GenSignature(string secretKey, Dictionary<string, string> parameters)
        {

            // Pairs are sorted by key and concatenated as key then value with no separators, and
            // the secret is appended last. So {b:"2", a:"1"} with secret "k" signs the string
            // "a1b2k".
            parameters = parameters.OrderBy(o => o.Key).ToDictionary(o => o.Key, p => p.Value);
            StringBuilder signBefore = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in parameters)
            {
                signBefore.Append(pair.Key).Append(pair.Value);
            }
            signBefore.Append(secretKey);
            string signBeforeStr = signBefore.ToString();
            MD5 md5 = new MD5CryptoServiceProvider();
            // MD5 over the UTF-8 bytes gives 16 bytes, written as 32 lowercase hex characters.
            byte[] signBeforeByte = md5.ComputeHash(Encoding.UTF8.GetBytes(signBeforeStr));

            signBefore.Clear();
            foreach (byte b in signBeforeByte)
            {
                signBefore.Append(b.ToString("x2").ToLower()); // order MUST be 'x2'
            }
            return signBefore.ToString();
        }


        /// <summary>
        /// 请求参数转string
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static string DictionaryToString(Dictionary<string, string> parameters)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                sb.Append(kv.Key).Append("=").Append(kv.Value).Append("&");
            }
            var reStr = sb.ToString();
            // Values are not URL-encoded. The trailing & is removed, so {a:1, b:2} gives "a=1&b=2"
            // and an empty dictionary gives an empty string.
            return reStr.Length > 0 ? reStr.Substring(0, reStr.Length - 1) : reStr;
        }
    }
}
