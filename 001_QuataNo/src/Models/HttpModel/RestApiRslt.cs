/*
 * Result wrappers and user records returned by web API calls. ApiRsltModel pairs a success flag, a
 * message and a numeric code with Data typed dynamic, so members read from Data are resolved only
 * at run time. AppUsrRslt describes an application user, with an optional list of UsrCorpEntity
 * organizations; both classes carry AppUserKey and RightCode fields.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuataNo.Models.HttpModel
{
    /// <summary>
    /// WEBAPI返回接口标准类
    /// </summary>
    public class ApiRsltModel
    {
        /// <summary>
        /// 处理结果
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// 处理描述
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 错误代码
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public dynamic Data { get; set; }
    }

    /// <summary>
    /// WEBAPI新返回接口标准类
    /// </summary>
    public class AppUsrRslt
    {
        public int ID { get; set; }

        public string AppUserKey { get; set; }

        public string UserName { get; set; }

        public string UserPwd { get; set; }

        public string Phone { get; set; }

        public string Name { get; set; }

        public string IDType { get; set; }

        public string IDCard { get; set; }

        public string Email { get; set; }
        /// <summary>
        /// Not nullable, so it holds DateTime.MinValue when never assigned.
        /// </summary>
        public DateTime RegisterTime { get; set; }

        /// <summary>
        /// 是否已认证
        /// </summary>
        public string IsAuth { get; set; }

        /// <summary>
        /// 认证类型0：手持身份证 1：OCR
        /// </summary>
        public string IsAuthType { get; set; }

        /// <summary>
        /// Nullable, so a user never authenticated can leave it empty.
        /// </summary>
        public DateTime? IsAuthTime { get; set; }

        public int RightCode { get; set; }

        public string TokenData { get; set; }

        /// <summary>
        /// Null until assigned, which differs from an empty list.
        /// </summary>
        public List<UsrCorpEntity> AppUserCorp { get; set; }
    }

    /// <summary>
    /// 用户所属单位对象
    /// </summary>
    public class UsrCorpEntity
    {
        public string UserGuid { get; set; }

        public string CorpName { get; set; }

        public string SocialCreditCode { get; set; }

        /// <summary>
        /// 单位认证类型
        /// </summary>
        public int RightCode { get; set; }

        public string KeyValue { get; set; }
        public string AppUserKey{ get; set; }

        public string IsAdmin { get; set; }

        public string Auth { get; set; }

        public string IsDefault { get; set; }

        /// <summary>
        /// Both timestamps are nullable, so either may be absent.
        /// </summary>
        public DateTime? CreateTime { get; set; }

        public DateTime? LastUpdateTime { get; set; }

        public string FlowCode { get; set; }
               
    }
}
