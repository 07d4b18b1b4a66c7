/*
 * Adds a query that returns the local user-info rows whose Id equals the given user id; the list
 * is empty when none match.
 */
using System.Collections.Generic;
using QuataNo.Models;

namespace QuataNo.Data
{
    public class UserInfoDAO : BaseDAO<UserInfoEntity>
    {
        /// <summary>
        /// 获取UserID对应的UserInfo
        /// </summary>
        public IList<UserInfoEntity> GetList(string userId)
        {
            return database.Table<UserInfoEntity>().Where(x => x.Id == userId).ToList();
        }
    }
}
