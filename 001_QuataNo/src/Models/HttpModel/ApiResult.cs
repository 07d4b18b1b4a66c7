/*
 * Shapes of responses returned by HTTP services: a generic status, message and data envelope, and
 * two further result types, one of whose payloads carries identity verification codes.
 * AuthRsltModel turns its numeric status and reasonType into readable text through computed
 * properties, so callers can show StatusInfo and ReasonInfo rather than the raw codes.
 */
namespace QuataNo.Models.HttpModel
{
    public class ApiBaseResult
    {
        public string status { get; set; }

        public string message { get; set; }
    }
    public class ApiResult : ApiBaseResult
    {
        /// <summary>
        /// Untyped payload, so the consumer has to convert it to a concrete type before reading its
        /// fields.
        /// </summary>
        public object data { get; set; }
    }

    public class WyApiResult
    {
        public int code { get; set; }

        public string msg { get; set; }

        public AuthRsltModel result { get; set; }
    }

    public class RZApiResult
    {
        public bool success { get; set; }

        public string result { get; set; }

        public string log_id { get; set; }
    }

    public class AuthModel
    {
    }

    public class AuthRsltModel
    {
        /// <summary>
        /// 核验通过与否约定如下： 1.核验通过：status字段值为1；
        /// 2.核验不通过：status字段值为2；
        /// 3.待定：status字段值为0
        /// </summary>
        public int? status { get; set; }
        /// <summary>
        /// Nullable codes stay null when the response leaves a field out.
        /// </summary>
        public int? reasonType { get; set; }
        public double? picType { get; set; }
        public int? faceMatched { get; set; }
        public double? similarityScore { get; set; }
        public string taskId { get; set; }
        public string avatar { get; set; }

        /// <summary>
        /// 通过status解析出的人接意思
        /// </summary>
        public string StatusInfo
        {
            get
            {

                // A null status matches no case and falls to the default error text, as does any
                // value besides 0, 1 or 2; for example status 2 yields the rejection label.
                switch (status)
                {
                    case 1:
                        return "通过";
                    case 2:
                        return "不通过";
                    case 0:
                        return "待定";
                    default:
                        return "Status错误";
                }
            }
        }

        /// <summary>
        /// 通过reasonType解析出的描述项
        /// </summary>
        public string ReasonInfo
        {
            get
            {
                // Codes 1 to 9 each map to one fixed description; null or any other number, such
                // as 10, returns the conversion-error text.
                switch (reasonType)
                {
                    case 1:
                        return "活体通过，姓名身份证号一致，人脸比对为同一人";
                    case 2:
                        return "活体通过，姓名身份证号一致，人脸比对非同一人";
                    case 3:
                        return "活体通过，姓名身份证号不一致";
                    case 4:
                        return "活体不通过";
                    case 5:
                        return "活体检测超时或出现异常";
                    case 6:
                        return "活体通过，查无此身份证";
                    case 7:
                        return "活体通过，库中无此身份证照片";
                    case 8:
                        return "活体通过，人像照过大";
                    case 9:
                        return "活体通过，公安接口超时或出现异常";
                    default:
                        return "Reason转换错误";
                }
            }
        }
    }

    public class AuthReqtModel
    {
    }

}
