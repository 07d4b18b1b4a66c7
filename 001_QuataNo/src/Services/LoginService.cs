/*
 * Keeps one stored login record and its in-memory copy on App.Instance.LoginNtt in step. LoginSave
 * wipes every stored LoginEntity row and writes a fresh one built from the server's AppUsrRslt.
 * Save always sets the in-memory copy before persisting through BaseDAO. GetLogin treats the first
 * row not flagged IsDel as the session and rejects it three days after LastUpdateTime. Logout,
 * password edits and authentication updates stamp LastUpdateTime, which restarts that window.
 */
using QuataNo.Data;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Models.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;

namespace QuataNo.Services
{
    public class LoginService
    {
        private BaseDAO<LoginEntity> dao = new BaseDAO<LoginEntity>();

        public OptRslt LoginSave(AppUsrRslt appRslt)
        {
            // This runs outside the try, so a failure here reaches the caller instead of the
            // OptRslt. Any earlier session is removed before the new record is built.
            dao.DeleteAll();
            OptRslt result = new OptRslt();
            List<UsrCorpEntity> usrCorpEntities = appRslt.AppUserCorp;
            try
            {
                LoginEntity entity = new LoginEntity();
                entity.RightCode = appRslt.RightCode;
                //账号 密码 token 姓名
                entity.Account = appRslt.UserName;
                entity.Password = appRslt.UserPwd;
                entity.AppUserKey = appRslt.AppUserKey;
                // A new random Id is created on each login, so Get(id) only finds this record
                // through the Id stored on it.
                entity.Id = Guid.NewGuid().ToString();
                // Keeps the corp with the latest LastUpdateTime. An empty list serializes as null
                // JSON, and a null AppUserCorp throws and is reported with Result false.
                entity.CorpEntity = JsonConvert.SerializeObject(usrCorpEntities.OrderByDescending(x => x.LastUpdateTime).FirstOrDefault());
                //用户姓名
                entity.Name = appRslt.Name;
                entity.Phone = appRslt.Phone;
                entity.IDCard = appRslt.IDCard;
                //用户id
                entity.AppUserId = appRslt.ID;
                //实名认证
                entity.IsAuth = appRslt.IsAuth;
                entity.UserGuid = "";
                entity.TokenData = appRslt.TokenData;
                entity.RegisterTime = appRslt.RegisterTime;
                //最后更新时间
                entity.LastUpdateTime = DateTime.Now;
                //登录时间
                entity.LoginTime = DateTime.Now;
                entity.IsDel = false;
                // The full corp list is stored as JSON alongside the single latest corp above.
                entity.UserCorps = JsonConvert.SerializeObject(usrCorpEntities);
                Save(entity);
                result.Result = true;
            }
            catch (Exception ex)
            {
                result.Result = false;
                result.ResultMessage = "保存登录信息异常" + ex.Message;
            }
            return result;

        }

        public void Save(LoginEntity entity)
        {
            // The in-memory copy is set first, so it is updated even if the DAO save then throws.
            App.Instance.LoginNtt = entity;
            dao.Save(entity);
        }

        public LoginEntity Get(string id)
        {
            return dao.Get(id);
        }

        public IList<LoginEntity> GetList()
        {
            IList<LoginEntity> list =  dao.GetList();
            if (list == null)
                return null;
            // Rows flagged IsDel are soft-deleted logins and are excluded here.
            return list.Where(c => c.IsDel == false).ToList();
        }

        /// <summary>
        /// 获取登录信息
        /// </summary>
        /// <returns></returns>
        public OptRslt GetLogin()
        {
            OptRslt result = new OptRslt();
            LoginEntity entity = GetList().FirstOrDefault();
            if (entity == null)
            {
                result.Result = false;
                result.ResultCode = "-200";
                result.ResultMessage = "用户未登录";
                return result;
            }
            //如果登录的时间已经超过三天也需要重新登录
            if (entity.LastUpdateTime.AddDays(3) < DateTime.Now)
            {
                result.Result = false;
                result.ResultCode = "-200";
                result.ResultMessage = "用户登录时间超过三天需要重新重新登录";
                return result;
            }
            result.Result = true;
            result.ResultValue = entity;
            return result;

        }

        public bool GetIsLogin(out OptRslt result)
        {
            // Callers that need the stored entity use this form and read result.ResultValue.
            result = GetLogin();
            return result.Result;
        }

        public bool IsLogin()
        {
            return GetIsLogin(out OptRslt result);
        }

        public OptRslt LoginOut()
        {
            OptRslt result = new OptRslt();
            try
            {
                // Acts on the in-memory copy only. If nobody is logged in, the null dereference is
                // caught and reported as a logout failure.
                LoginEntity entity = App.Instance.LoginNtt;
                entity.IsDel = true;
                entity.LastUpdateTime = DateTime.Now;
                // The row is kept with IsDel set, so GetList no longer returns it. Save makes
                // LoginNtt point at the entity again, so it is cleared afterwards.
                Save(entity);
                App.Instance.LoginNtt = null;
                result.Result = true;
            }
            catch (Exception ex)
            {
                result.Result = false;
                result.ResultMessage = "退出登录异常";
            }
            return result;

        }

        public OptRslt LoginEditPwd(LoginPwdModel model)
        {
            OptRslt result = new OptRslt();
            try
            {
                // Edits the first active stored row rather than LoginNtt. Success is reported even
                // when no row exists.
                LoginEntity entity = GetList().FirstOrDefault();
                if (entity != null)
                {
                    entity.Password = model.UserPwd;
                    entity.LastUpdateTime = DateTime.Now;
                    Save(entity);
                }

                result.Result = true;
                result.ResultMessage = "设置成功";
            }
            catch (Exception ex)
            {
                result.Result = false;
                result.ResultMessage = "设置密码异常";
            }
            return result;
        }



        public OptRslt LoginAuth(LoginAuthModel model)
        {
            OptRslt result = new OptRslt();
            try
            {
                // Only the in-memory copy is consulted, with no fallback to the stored list.
                LoginEntity entity = App.Instance.LoginNtt;
                if (entity != null)
                {
                    entity.IsAuth = model.IsAuth;
                    entity.IsAuthTime = model.IsAuthTime;
                    entity.IsAuthType = model.IsAuthType;
                    entity.LastUpdateTime = DateTime.Now;
                    Save(entity);
                    result.Result = true;
                    result.ResultMessage = "设置实名认证成功";
                }
                else
                {
                    result.Result = false;
                    result.ResultMessage = "没有用户！！！";
                }
            }
            catch (Exception ex)
            {
                result.Result = false;
                result.ResultMessage = "设置异常";
            }
            return result;
        }
    }
}
