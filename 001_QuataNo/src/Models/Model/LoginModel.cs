/*
 * Plain data carriers for the login flow: credentials with phone verification, password changes,
 * authentication status, certificate and user records, and signature images. Only LoginModel
 * renames fields for JSON, sending Account as UserName and Password as UserPwd; the other types
 * serialize under their own property names.
 */
using System;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace QuataNo.Models.Model
{
    public class LoginModel
    {
        [JsonProperty("UserName")]
        public string Account { get; set; }
        [JsonProperty("UserPwd")]
        public string Password { get; set; }

        public string Phone { get; set; }

        public string VerifyCode { get; set; }
    }

    public class LoginPwdModel
    {
        public string UserPwd { get; set; }

        public string UserPwdAgain { get; set; }

        public string Phone { get; set; }

        public string UserPwdOld { get; set; }

        public string UserName { get; set; }

    }


    public class LoginAuthModel
    {
        public string AppUserKey { get; set; }

        public string IsAuthType { get; set; }

        public string IsAuth { get; set; }

        /// <summary>
        /// Null when no authentication time is known.
        /// </summary>
        public Nullable<DateTime> IsAuthTime { get; set; }
    }
    public class QRCertBean
    {
        public string Subject { get; set; }
        public string SerialNumber { get; set; }
        public string Issuer { get; set; }
        /// <summary>
        /// Validity dates are kept as strings, so comparing or ordering them needs parsing first.
        /// </summary>
        public string BeginDate { get; set; }
        public string FinalDate { get; set; }
        public string HexMd5Buffer { get; set; }
        public string Base64Buffer { get; set; }
    }
    public class QRUserBean
    {
        public string Email { get; set; }

        public int Id { get; set; }

        public string IdCard { get; set; }

        public string ItemCreateTime { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }

        public string UserName { get; set; }

        public string UserStatus { get; set; }

        public string UserType { get; set; }

        public int Version { get; set; }
    }
    public class SignModel
    {
        public string SignName { get; set; }

        /// <summary>
        /// Holds a Xamarin.Forms ImageSource for display, whereas CA_SignSealImgDTO carries SignImg
        /// as a string.
        /// </summary>
        public ImageSource SignImg { get; set; }

    }
    public class CA_SignSealImgDTO
    {
        public string KeySN { get; set; }

        public string SignSn { get; set; }

        public string SignType { get; set; }

        public string SignName { get; set; }

        public string SignExt { get; set; }

        public string SignImg { get; set; }

    }
}
