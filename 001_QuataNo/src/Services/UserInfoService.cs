/*
 * Connects login state, certificate users and locally stored user info. The login entity is read
 * at construction and cached. The certificate queries key on its AppUserKey and fall back to an
 * empty string when no login was found. GetLoginNtt re-reads the login and updates the cache, so
 * later certificate queries use the newer key. User info records pass straight through to a DAO.
 */
using QuataNo.Data;
using QuataNo.Models;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services.Http;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuataNo.Services
{
    public class UserInfoService
    {
        private UserInfoDAO dao = new UserInfoDAO();
        private readonly CertUserService _certUsrServ = new CertUserService();
        private readonly LoginService _loginServ = new LoginService();
        /// <summary>
        /// Stays null when no login exists at construction, and keeps its previous value whenever a
        /// later login check fails.
        /// </summary>
        private LoginEntity _loginNtt;
        private readonly CertUserHttpService _cuHServ = new CertUserHttpService();
        private CertUserEntity _cuNtt;

        /// <summary>
        /// 构造方法
        /// </summary>
        public UserInfoService()
        {
            OptRslt optRslt;
            if (_loginServ.GetIsLogin(out optRslt))
            {
                this._loginNtt = optRslt?.ResultValue as LoginEntity;
            }
        }

        public LoginEntity GetLoginNtt()
        {
            OptRslt optRslt;
            // If this check fails, the earlier cached entity is returned unchanged.
            if (_loginServ.GetIsLogin(out optRslt))
            {
                this._loginNtt = optRslt?.ResultValue as LoginEntity;
            }
            return _loginNtt;
        }

        /// <summary>
        /// 是否有可用的证书
        /// </summary>
        /// <returns></returns>
        public bool IsHasCertUser()
        {
            var bCUsr = _certUsrServ.CertUserIsExist(_loginNtt?.AppUserKey??"");
            return bCUsr;
        }

        /// <summary>
        /// 获取客户端本地的证书用户
        /// </summary>
        /// <param name="userguid"></param>
        /// <returns></returns>
        public List<CertUserEntity> GetCertUserList(string userguid = "")
        {
            return _certUsrServ.GetCertUserList(_loginNtt?.AppUserKey ?? "", userguid);
        }

        /// <summary>
        /// 获取服务端客户端的证书用户
        /// </summary>
        /// <returns></returns>
        public async Task<List<CertUserEntity>> GetCertUserListAsync()
        {
            // Fetches certificate users from the server and stores them, handing the list back
            // through ResultValue.
            var optRslt = await _certUsrServ.GetAndSaveCertUserNtts();
            if (!optRslt.Result)
            {
                // Failure yields an empty list, so callers cannot tell a failed fetch from an
                // account with no certificates.
                return new List<CertUserEntity>();
            }
            return (List<CertUserEntity>)optRslt.ResultValue;
        }

        public CertUserEntity GetCertUser(string certUserId)
        {
            // Searches the local list with the default empty userguid and returns the first entry
            // whose CertUserID matches, or null when none does.
            return (from ntt in GetCertUserList()
                        where ntt.CertUserID == certUserId select ntt).FirstOrDefault();
        }

        public void Save(UserInfoEntity userInfo)
        {
            dao.Save(userInfo);
        }

        public UserInfoEntity Get(string id)
        {
            return dao.Get(id);
        }

        public IList<UserInfoEntity> GetList()
        {
            return dao.GetList();
        }
        /// <summary>
        /// 获取UserID对应的UserInfo
        /// </summary>
        /// <param name="userId">UserID</param>
        /// <returns></returns>
        public IList<UserInfoEntity> GetList(string userId)
        {
            return dao.GetList(userId);
        }
        
        public void DeleteAll()
        {
            dao.DeleteAll();
        }

    }
}
