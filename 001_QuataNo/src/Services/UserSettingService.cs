/*
 * Forwards save, lookup by id, full listing and delete-all for user setting records to a generic
 * DAO, adding no logic of its own.
 */
using System.Collections.Generic;
using QuataNo.Data;
using QuataNo.Models.Entity;

namespace QuataNo.Services
{
    public class UserSettingService
    {
        /// <summary>
        /// A single DAO instance is shared by every method of this service object.
        /// </summary>
        private BaseDAO<UserSettingEntity> dao = new BaseDAO<UserSettingEntity>();

        public void Save(UserSettingEntity userInfo)
        {
            dao.Save(userInfo);
        }

        public UserSettingEntity Get(string id)
        {
            return dao.Get(id);
        }

        public IList<UserSettingEntity> GetList()
        {
            return dao.GetList();
        }

        public void DeleteAll()
        {
            dao.DeleteAll();
        }

    }
}
