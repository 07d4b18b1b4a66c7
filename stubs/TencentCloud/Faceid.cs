// Stand-in for Tencent Cloud's identity service (Faceid 2018-03-01): a live code to read aloud,
// and the liveness check that judges the request itself (ID card number with its check digit,
// a name, a non-empty video) in place of the remote face comparison.
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using TencentCloud.Common;
using TencentCloud.Common.Profile;
using TencentCloud.Faceid.V20180301.Models;

namespace TencentCloud.Faceid.V20180301.Models
{
    public class GetLiveCodeRequest
    {
    }

    public class GetLiveCodeResponse
    {
        public string LiveCode { get; set; }
    }

    public class LivenessRecognitionRequest
    {
        public string IdCard { get; set; }
        public string Name { get; set; }
        public string VideoBase64 { get; set; }
        public string LivenessType { get; set; }
        public string ValidateData { get; set; }
    }

    public class LivenessRecognitionResponse
    {
        public string BestFrameBase64 { get; set; }
        public string Result { get; set; }
        public string Description { get; set; }
    }
}

namespace TencentCloud.Faceid.V20180301
{
    public class FaceidClient
    {
        /// <summary>
        /// Here the credential, region and profile are ignored and no request leaves the process;
        /// the SDK client uses them to sign and send each call to Tencent Cloud.
        /// </summary>
        public FaceidClient(Credential credential, string region, ClientProfile profile)
        {
        }

        public Task<GetLiveCodeResponse> GetLiveCode(GetLiveCodeRequest req)
        {
            // The live code is made locally here as a random four-digit string, from 0000 to 9999,
            // instead of being fetched from the service.
            return Task.FromResult(new GetLiveCodeResponse
            {
                LiveCode = RandomNumberGenerator.GetInt32(10000).ToString("D4")
            });
        }

        public Task<LivenessRecognitionResponse> LivenessRecognition(LivenessRecognitionRequest req)
        {
            var resp = new LivenessRecognitionResponse { BestFrameBase64 = "" };
            byte[] video = null;
            try
            {
                video = Convert.FromBase64String(req.VideoBase64 ?? "");
            }
            catch (FormatException)
            {
            }
            if (!IsIdCard(req.IdCard))
            {
                (resp.Result, resp.Description) = ("FailedOperation.IdFormatError", "身份证号码格式错误");
            }
            else if (string.IsNullOrWhiteSpace(req.Name))
            {
                (resp.Result, resp.Description) = ("FailedOperation.IdNameMisMatch", "姓名不能为空");
            }
            else if (video == null || video.Length == 0)
            {
                (resp.Result, resp.Description) = ("FailedOperation.VideoDecodeFailed", "视频内容为空或无法解码");
            }
            else
            {
                (resp.Result, resp.Description) = ("Success", "成功");
                // The returned frame is simply an image found in the uploaded bytes, with no face
                // detection.
                resp.BestFrameBase64 = Convert.ToBase64String(BestFrame(video));
            }
            return Task.FromResult(resp);
        }

        // 18 characters: region, birth date yyyyMMdd, sequence, and the ISO 7064 MOD 11-2 check character.
        private static bool IsIdCard(string id)
        {
            if (id == null || id.Length != 18 || !id.Take(17).All(char.IsAsciiDigit)
                || !DateTime.TryParseExact(id.Substring(6, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var birth)
                || birth > DateTime.Today)
            {
                return false;
            }
            int[] weights = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            int sum = id.Take(17).Select((c, i) => (c - '0') * weights[i]).Sum();
            return char.ToUpperInvariant(id[17]) == "10X98765432"[sum % 11];
        }

        // The first JPEG image held in the video (a frame or its cover), else its first 64 KB.
        private static byte[] BestFrame(byte[] video)
        {
            int start = video.AsSpan().IndexOf(new byte[] { 0xFF, 0xD8, 0xFF });
            int length = start < 0 ? -1 : video.AsSpan(start).IndexOf(new byte[] { 0xFF, 0xD9 });
            if (length > 0)
            {
                return video[start..(start + length + 2)];
            }
            return video[..Math.Min(video.Length, 65536)];
        }
    }
}
