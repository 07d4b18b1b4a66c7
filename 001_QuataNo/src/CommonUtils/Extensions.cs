using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace QuataNo.CommonUtils
{
    /// <summary>
	/// 对象扩展方法
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 转整型
        /// </summary>
        public static int ToInt(this object data)
        {
            if (data == null)
            {
                return (0);
            }
            if (int.TryParse(data.ToString(), out int result))
            {
                return result;
            }
            try
            {
                return Convert.ToInt32(data.ToDouble(0));
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 转整型
        /// </summary>
        public static int? ToIntOrNull(this object data)
        {
            // Unlike ToInt, only integral text succeeds: "2.5" and null both give null.
            if (data == null)
            {
                return (null);
            }
            if (int.TryParse(data.ToString(), out int result))
            {
                return result;
            }
            return (null);
        }


        /// <summary>
        /// 转Double
        /// </summary>
        public static double ToDouble(this object data)
        {
            // Null and unparseable text both give 0, so a 0 result does not prove the input was
            // zero. Parsing follows the current culture's number format.
            if (data == null)
            {
                return (0);
            }
            if (!double.TryParse(data.ToString(), out double result))
            {
                return (0);
            }
            return result;
        }
        /// <summary>
        /// 转Double(四舍五入，指定精度)
        /// </summary>
        public static double ToDouble(this object data, int digits)
        {
            // Math.Round on a double rounds halves to even, so "2.5" with 0 digits gives 2. It
            // accepts only 0 to 15 digits and throws for other values.
            return Math.Round(data.ToDouble(), digits);
        }

        /// <summary>
        /// 转Double数据类型
        /// </summary>
        public static double? ToDoubleOrNull(this object data)
        {
            // Returns null instead of 0 when the text is not a number.
            if (data == null)
            {
                return null;
            }
            if (double.TryParse(data.ToString(), out double result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// 转成十进制数据
        /// </summary>
        public static decimal ToDecimal(this object data)
        {
            if (data == null)
            {
                return (0);
            }
            if (!decimal.TryParse(data.ToString(), out decimal result))
            {
                return (0);
            }
            return result;
        }
        /// <summary>
        /// 转Decimal(四舍五入，指定精度)
        /// </summary>
        public static decimal ToDecimal(this object data, int digits)
        {
            // Rounds halves to even, so 1.25 with 1 digit gives 1.2. Digits must be 0 to 28 or
            // Math.Round throws.
            return Math.Round(data.ToDecimal(), digits);
        }

        /// <summary>
        /// 转成十进制数据
        /// </summary>
        public static decimal? ToDecimalOrNull(this object data)
        {
            if (data == null)
            {
                return (null);
            }
            if (decimal.TryParse(data.ToString(), out decimal result))
            {
                return result;
            }
            return (null);
        }
        public static decimal? ToDecimalOrNull(this object data, int digits)
        {
            // Null stays null, and rounding applies only to a parsed value.
            var d = data.ToDecimalOrNull();
            if (d == null)
            {
                return null;
            }
            return Math.Round(d.Value, digits);
        }

        /// <summary>
        /// 转日期
        /// </summary>
        public static DateTime ToDate(this object data)
        {
            // Null or unparseable text gives DateTime.MinValue, which callers must test for.
            // Parsing uses the current culture.
            if (data == null)
            {
                return (DateTime.MinValue);
            }
            if (!DateTime.TryParse(data.ToString(), out DateTime result))
            {
                return (DateTime.MinValue);
            }
            return result;
        }

        /// <summary>
        /// 转日期
        /// </summary>
        public static DateTime? ToDateOrNull(this object data)
        {
            // Gives null for input that is absent or not a recognisable date.
            if (data == null)
            {
                return (null);
            }
            if (DateTime.TryParse(data.ToString(), out DateTime result))
            {
                return result;
            }
            return (null);
        }

        /// <summary>
        /// 转布尔值
        /// </summary>
        public static bool ToBool(this object data)
        {
            // The word table in GetBool is checked before bool.TryParse. So " YES " gives true,
            // "0" gives false, and "True" falls through to TryParse. Anything else, such as "2",
            // gives false.
            if (data == null)
            {
                return (false);
            }
            bool? result = data.GetBool();
            if (result != null)
            {
                return result == true;
            }
            if (!bool.TryParse(data.ToString(), out bool ss))
            {
                return (false);
            }
            return ss;
        }

        /// <summary>
        /// Maps trimmed, lowercased text: "0", "否" and "no" give false, "1", "是" and "yes" give
        /// true, and anything else gives null. Callers must handle null input before calling it.
        /// </summary>
        private static bool? GetBool(this object data)
        {
            switch (data.ToString().Trim().ToLower())
            {
                case "0":
                    return (false);
                case "1":
                    return (true);
                case "是":
                    return (true);
                case "否":
                    return (false);
                case "yes":
                    return (true);
                case "no":
                    return (false);
                default:
                    return (null);
            }
        }

        /// <summary>
        /// 转布尔值
        /// </summary>
        public static bool? ToBoolOrNull(this object data)
        {
            // Uses the same lookup as ToBool, but text that neither GetBool nor bool.TryParse
            // recognises gives null instead of false.
            if (data == null)
            {
                return (null);
            }
            bool? result = data.GetBool();
            if (result != null)
            {
                return result == true;
            }
            if (bool.TryParse(data.ToString(), out bool ss))
            {
                return ss;
            }
            return (null);
        }
        /// <summary>
        /// 转字符串(空格过滤掉)
        /// </summary>
        public static string ToString(this object data)
        {
            // Null gives an empty string rather than null.
            if (data != null)
            {
                return data.ToString().Trim();
            }
            return (string.Empty);
        }

        /// <summary>
        /// 转基点64
        /// </summary>
        public static string ToBase64Encode(this object data, System.Text.Encoding type)
        {
            // Null input gives null. A null encoding throws at GetBytes, which sits outside the
            // try block, so the exception reaches the caller.
            if (data == null)
            {
                return (null);
            }
            var text = data.ToString();
            var result = string.Empty;
            // With UTF-8, "ab" encodes to the bytes 0x61 0x62, which become "YWI=".
            var bytes = type.GetBytes(text);
            try
            {
                result = System.Convert.ToBase64String(bytes);
            }
            catch
            {
                result = text;
            }
            return result;
        }
        /// <summary>
        /// 转描述(去重)
        /// </summary>
        public static string ToDistinct(this object data)
        {
            if (data == null)
            {
                return (null);
            }
            // Entries are not trimmed, so "a, a" keeps both "a" and " a", while "a,b,a" yields a
            // and b once each.
            string[] ss = data.ToString().Split(',');
            return string.Join(",", ss.Distinct());
        }

        /// <summary>
		/// 转成list
		/// </summary>
		public static List<T> DtToList<T>(this DataTable dt) where T : class, new()
        {
            // Properties of T are matched to column names once, before any row is read. Properties
            // with no matching column keep their defaults.
            var ls_pro = new List<PropertyInfo>();
            Array.ForEach<PropertyInfo>(typeof(T).GetProperties(), (p) =>
            {
                if (dt.Columns.IndexOf(p.Name) != -1)
                {
                    ls_pro.Add(p);
                }
            });
            var list = new List<T>();
            foreach (DataRow dr in dt.Rows)
            {
                var ob = new T();
                ls_pro.ForEach((p) =>
                {
                    // DBNull cells are skipped, so the property keeps the value set by new T().
                    // Other values are assigned as they are, without conversion, so a long column
                    // mapped to an int property makes SetValue throw.
                    if (dr[p.Name] != DBNull.Value)
                    {
                        p.SetValue(ob, dr[p.Name], null);
                    }
                });
                list.Add(ob);
            }
            return list;
        }

        /// <summary>
        /// 错误码转错误消息
        /// </summary>
        public static string GetErrorMsg(this string data)
        {
            //去除空格
            data = data.Trim();
            //判断是否为16进制字符
            var isErrorCode = System.Text.RegularExpressions.Regex.IsMatch(data, "[A-Fa-f]");
            //是否为纯汉语
            var isChinese = System.Text.RegularExpressions.Regex.IsMatch(data, @"[\u4E00-\u9FA5]+$");
            // Null input has already thrown at Trim. Text containing any letter A–F that does not
            // end in a Chinese character is parsed as hex and replaced by its decimal form, so
            // "98968A" becomes "10000010". If the hex parse fails, the text is kept. Text ending
            // in a Chinese character is returned unchanged. Everything else, including hex made
            // only of digits, is looked up as it stands.
            if (isErrorCode && !isChinese)
            {
                if (int.TryParse(data, System.Globalization.NumberStyles.HexNumber, null, out int code))
                {
                    data = code.ToString();
                }
            }
            else if (isChinese)
            {
                return data;
            }

            var errMsg = "";
            // A code missing from the table gives an empty string. The table also holds a success
            // entry, so a non-empty result is not always an error.
            switch (data)
            {
                case "10000000":
                    errMsg = "参数输入有误";
                    break;
                case "10000001":
                    errMsg = "初始化校验License失败";
                    break;
                case "10000002":
                    errMsg = "http响应失败";
                    break;
                case "10000003":
                    errMsg = "解析服务端的响应内容失败";
                    break;
                case "10000004":
                    errMsg = "配置手机盾服务失败";
                    break;
                case "10000005":
                    errMsg = "SDK没有初始化";
                    break;
                case "10000006":
                    errMsg = "扫码签SDK没有被激活";
                    break;
                case "10000007":
                    errMsg = "用户已经拥有证书";
                    break;
                case "10000008":
                    errMsg = "用户还没有证书";
                    break;
                case "10000009":
                    errMsg = "当前用户无法授权操作该业务二维码";
                    break;
                case "10000010":
                    errMsg = "生成证书请求CSR失败";
                    break;
                case "10000011":
                    errMsg = "导入证书失败";
                    break;
                case "10000012":
                    errMsg = "导入证书失败";
                    break;
                case "10000014":
                    errMsg = "激活二维码内的业务数据解析失败";
                    break;
                case "10000015":
                    errMsg = "二维码签名的业务数据解析失败";
                    break;
                case "10000016":
                    errMsg = "二维码签名失败";
                    break;
                case "10000017":
                    errMsg = "二维码加密的业务数据解析失败";
                    break;
                case "10000018":
                    errMsg = "二维码加密数据失败";
                    break;
                case "10000019":
                    errMsg = "新设备解析旧设备二维码数据失败";
                    break;
                case "10000020":
                    errMsg = "二维码身份认证的业务数据解析失败";
                    break;
                case "10000021":
                    errMsg = "二维码身份认证签名失败";
                    break;
                case "10000022":
                    errMsg = "二维码解密的业务数据解析失败CSR失败";
                    break;
                case "10000023":
                    errMsg = "二维码数据解密失败";
                    break;
                case "10000024":
                    errMsg = "二维码数据解析失败";
                    break;
                case "10000025":
                    errMsg = "二维码数据验证失败";
                    break;
                case "10000026":
                    errMsg = "不支持的业务结果传递模式";
                    break;
                case "10000027":
                    errMsg = "安装加密证书失败";
                    break;
                case "10000028":
                    errMsg = "保存证书失败";
                    break;
                case "10000029":
                    errMsg = "用户没有加密证书";
                    break;
                case "10000030":
                    errMsg = "解密的密文信封结构构建失败";
                    break;
                case "10000031":
                    errMsg = "解密的密文信封结构构建失败";
                    break;
                case "10000032":
                    errMsg = "时间过期了";
                    break;
                case "10000040":
                    errMsg = "验证pin码失败";
                    break;
                case "10000046":
                    errMsg = "用户未绑定";
                    break;
                case "11000000":
                    errMsg = "成功";
                    break;
                case "11000001":
                    errMsg = "参数不能为空";
                    break;
                case "11000002":
                    errMsg = "参数错误";
                    break;
                case "11000003":
                    errMsg = "系统异常";
                    break;
                case "11000004":
                    errMsg = "短信验证码不存在";
                    break;
                case "11000005":
                    errMsg = "短信验证码和账号不匹配";
                    break;
                case "11000006":
                    errMsg = "短信验证不匹配";
                    break;
                case "11000007":
                    errMsg = "二维码不存在";
                    break;
                case "11000008":
                    errMsg = "用户不存在";
                    break;
                case "11000011":
                    errMsg = "无效的票据";
                    break;
                case "11000014":
                    errMsg = "未找到用户证书信息";
                    break;
                case "11000023":
                    errMsg = "手机号码格式错误";
                    break;
                case "11000027":
                    errMsg = "验证证书签名失败";
                    break;
                case "11000030":
                    errMsg = "获取印章列表服务异常";
                    break;
                case "11000031":
                    errMsg = "获取手写签名服务异常";
                    break;
                case "11000032":
                    errMsg = "上传手写签名发放用户异常";
                    break;
                case "11000033":
                    errMsg = "上传手写签名删除旧签名图片异常";
                    break;
                case "11000034":
                    errMsg = "上传手写签名服务异常";
                    break;
                case "11000035":
                    errMsg = "二维码已过期";
                    break;
                case "11000036":
                    errMsg = "二维码已使用";
                    break;
                case "11000037":
                    errMsg = "制作印章发放用户异常";
                    break;
                case "11000038":
                    errMsg = "制作印章失败";
                    break;
                case "11000039":
                    errMsg = "制作印章服务异常";
                    break;
                case "11000040":
                    errMsg = "发送激活短信验证码异常";
                    break;
                case "11000041":
                    errMsg = "申请证书失败";
                    break;
                case "11000042":
                    errMsg = "更新证书失败";
                    break;
                case "11000043":
                    errMsg = "替换证书失败";
                    break;
                case "11000045":
                    errMsg = "用户数据已存在";
                    break;
                case "11000046":
                    errMsg = "用户数据异常";
                    break;
                case "11000047":
                    errMsg = "短信验证码已失效";
                    break;
                case "11000051":
                    errMsg = "用户设备无效";
                    break;
                case "11000052":
                    errMsg = "上传手写签名失败";
                    break;
            }
            return errMsg;
        }
    }
}
