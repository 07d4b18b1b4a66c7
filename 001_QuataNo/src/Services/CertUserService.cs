/*
 * Keeps a local store of certificate accounts filled from a remote API and answers lookups against
 * that store. GetAndSaveCertUserNtts drives the sync: it posts the logged-in user's key and phone
 * through CertUserHttpService, turns the reply back into JSON to read it as ApiRsltModel, checks
 * it, then reads its Data as CertUserEntity rows and replaces every stored row with them. Each
 * step reports through an OptRslt, and the first one whose Result is false is handed back
 * unchanged. The lookups filter the list GetList returns in memory, and a second DAO holds
 * CertInfoEntity rows matched by CertUserID.
 */
using QuataNo.CommonUtils;
using QuataNo.Data;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services.Http;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuataNo.Services
{
    public class CertUserService
    {
        /// <summary>
        /// Every lookup below goes through GetList on this DAO and filters the returned list with
        /// LINQ rather than querying by key.
        /// </summary>
        private BaseDAO<CertUserEntity> _dao = new BaseDAO<CertUserEntity>();
        private BaseDAO<CertInfoEntity> infoDao = new BaseDAO<CertInfoEntity>();
        public OptRslt CertUserSaveToLocal(List<CertUserEntity> entitys)
        {
            OptRslt optrslt = new OptRslt();
            try
            {
                // The table is emptied before any row is saved, and nothing here restores the
                // deleted rows if a later Save throws. A null list passes DeleteAll and then
                // throws in the foreach, so it comes back as Result false with the store already
                // empty.
                DeleteAll();
                foreach (var entity in entitys)
                {
                    // Incoming Ids are replaced with a fresh GUID. LoginTime copies LastUpdateTime
                    // so both carry the same instant.
                    entity.Id = Guid.NewGuid().ToString();
                    entity.LastUpdateTime = DateTime.Now;
                    entity.LoginTime = entity.LastUpdateTime;
                    Save(entity);
                }

                optrslt.Result = true;
            }
            catch (Exception ex)
            {
                optrslt.Result = false;
                // The exception text is appended to the fixed message so the caller sees the
                // cause.
                optrslt.ResultMessage = "保存证书账户信息异常" + ex.Message;
            }
            return optrslt;
        }
        /// <summary>
        /// 保存实体
        /// </summary>
        /// <param name="entity"></param>
        public void Save(CertUserEntity entity)
        {
            _dao.Save(entity);
        }
        /// <summary>
        /// 获取实体列表
        /// </summary>
        /// <returns></returns>
        public IList<CertUserEntity> GetList()
        {
            return _dao.GetList();
        }
        /// <summary>
        /// 删除所有数据
        /// </summary>
        public void DeleteAll()
        {
            _dao.DeleteAll();
        }

        /// <summary>
        /// 根据用户密钥编码获取证书账户信息并保存到本地
        /// </summary>
        /// <returns></returns>
        public async Task<OptRslt> GetAndSaveCertUserNtts()
        {
            var result = new OptRslt();
            try
            {
                var loginNtt = App.Instance.LoginNtt;
                //获取证书账户
                var cuRslt = await CertUserPostApi(loginNtt);
                if (!cuRslt.Result)
                {
                    // A failed API call is returned as is, with the HTTP layer's Msg as
                    // ResultMessage.
                    return cuRslt;
                }
                // ResultValue holds the API reply object itself. Serializing it lets CURsltParse
                // read it as ApiRsltModel whatever its runtime type.
                result = CURsltParse(JsonConvert.SerializeObject(cuRslt.ResultValue));
                if (!result.Result)
                {
                    return result;
                }

                //数据保存本地
                result = SaveToDb(result.ResultValue);

            }
            catch (Exception ex)
            {
                result.Result = false;
                result.ResultMessage = "获取证书账号出现异常, 异常:" + ex.Message;
            }

            return result;
        }

        /// <summary>
        /// 获取证书账户api
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private async Task<OptRslt> CertUserPostApi(LoginEntity entity)
        {
            var data = new HttpBaseModel<CertUserModel>
            {
                AppUserKey = entity.AppUserKey,
                Data = new CertUserModel { AppUserKey = entity.AppUserKey, Phone = entity.Phone }
            };
            var apiRstl = await new CertUserHttpService().CertUserPostApi(data);
            return new OptRslt { Result = apiRstl.Result, ResultMessage = apiRstl.Msg, ResultValue = apiRstl };
        }

        /// <summary>
        /// 获取证书账户接口返回数据模型解析
        /// </summary>
        /// <returns></returns>
        private OptRslt CURsltParse(string resultData)
        {
            var optRslt = new OptRslt();
            // Result is set to true only at the end. Success needs Result true, Code 200 and
            // non-null Data. For example, a reply with Result true but Code 500 returns its own
            // Msg as the failure message.
            if (string.IsNullOrEmpty(resultData))
            {
                optRslt.ResultMessage = "获取用户证书失败";
                return optRslt;
            }
            var rslt = JsonConvert.DeserializeObject<ApiRsltModel>(resultData);
            if (rslt == null)
            {
                optRslt.ResultMessage = "获取用户证书失败";
                return optRslt;
            }
            if (!rslt.Result || rslt.Code != 200)
            {
                optRslt.ResultMessage = rslt.Msg;
                return optRslt;
            }

            if (rslt.Data == null)
            {
                // A well-formed reply with no Data is treated as the user owning no certificate.
                optRslt.ResultMessage = "当前用户没有数字证书，请先购买数字证书。";
                return optRslt;
            }
            optRslt.Result = true;
            optRslt.ResultValue = rslt.Data;
            return optRslt;
        }

        /// <summary>
        /// 保存到数据库
        /// </summary>
        /// <param name="resultValue"></param>
        private OptRslt SaveToDb(object resultValue)
        {
            var optRslt = new OptRslt();
            try
            {
                // Relies on resultValue.ToString() giving the JSON text of an array of certificate
                // accounts. Any parse failure lands in the catch below.
                var entitys = JsonConvert.DeserializeObject<List<CertUserEntity>>(resultValue.ToString());
                optRslt = CertUserSaveToLocal(entitys);
                // The saved entities, now carrying their new Ids and times, are handed back. This
                // happens even when CertUserSaveToLocal reported failure.
                optRslt.ResultValue = entitys;
            }
            catch (Exception ex)
            {
                optRslt.Result = false;
                optRslt.ResultMessage = "保存证书账号出现异常,异常原因:" + ex.Message;
            }
            return optRslt;
        }

        /// <summary>
        /// 根据[证书编号]查找[证书账户]
        /// </summary>
        /// <param name="certUserID">证书编号</param>
        /// <returns>返回[证书账户]实体或null</returns>
        public CertUserEntity GetCertUserById(string certUserID)
        {
            // Returns the first row with a matching CertUserID, or null when none matches.
            return GetList().Where(c => c.CertUserID == certUserID).FirstOrDefault();
        }

        /// <summary>
        /// 根据[用户编号]查找[证书账户列表]
        /// </summary>
        /// <param name="appUserKey">用户编号</param>
        /// <param name="userguid">证书创建者guid</param>
        /// <returns>返回[证书账户],或者空数组</returns>
        public List<CertUserEntity> GetCertUserList(string appUserKey, string userguid = "")
        {
            // A null or empty userguid means no filter on creator. Both branches put the newest
            // LastUpdateTime first.
            if (!string.IsNullOrEmpty(userguid))
            {
                return (GetList().Where(c => c.AppUserKey == appUserKey).Where(x => x.UserGuid == userguid).OrderByDescending(x => x.LastUpdateTime)).ToList();
            }
            else
            {
                return (GetList().Where(c => c.AppUserKey == appUserKey).OrderByDescending(x => x.LastUpdateTime)).ToList();
            }
        }
        /// <summary>
        /// 判断[证书账户]是否存在
        /// </summary>
        /// <param name="appUserKey">用户编号</param>
        /// <returns>返回存在[true]或不存在[false]</returns>
        public bool CertUserIsExist(string appUserKey)
        {
            // True as soon as any stored row has this AppUserKey.
            var model = GetList().Where(c => c.AppUserKey == appUserKey).FirstOrDefault();

            if (model == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }




        //保存证书账号信息
        public void SaveCertInfo(CertInfoEntity entity)
        {
            infoDao.Save(entity);
        }
        //获取证书账户信息
        public IList<CertInfoEntity> GetCertInfoList(string certUserID)
        {
            // Returns an empty list, not null, when no row has this CertUserID.
            return infoDao.GetList().Where(x => x.CertUserID == certUserID).ToList();
        }

        public bool IsExitCertInfo(string certUserID)
        {
            // True when at least one CertInfoEntity row has this CertUserID.
            var model = GetCertInfoList(certUserID).FirstOrDefault();
            if (model == null)
            {
                return false;
            }
            else
            {
                return true;
            }
            
        }


    }
}
