/*
 * Stores the app's company records through one BaseDAO of AppCorpEntity, replacing the whole table
 * on each save. AppCorpSave reads the current visible rows through GetList, clears the table, then
 * writes one row per incoming UsrCorpEntity through Save, reusing the old row whose UserGuid
 * matches. The readers hide rows with a negative RightCode, and GetCurrentAppCorp picks the newest
 * of the rest.
 */
using QuataNo.Data;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuataNo.Services
{
    public class AppCorpService
    {
        BaseDAO<AppCorpEntity> dao = new BaseDAO<AppCorpEntity>();
        /// <summary>
        /// 保存公司信息
        /// </summary>
        /// <param name="corps"></param>
        /// <returns></returns>
        public OptRslt AppCorpSave(List<UsrCorpEntity> corps)
        {
            // The table is read and cleared before the try block, so an exception from either
            // reaches the caller instead of coming back as a failed OptRslt. The rows read here
            // let a company that is stored already keep its Id and IsDefault.
            IList<AppCorpEntity> oldCorps = GetList();
            if (!dao.NoExist())
            {
                dao.DeleteAll();
            }
            OptRslt rslt = new OptRslt();
            try
            {
                // The table has already been cleared at this point, so a null or empty list leaves
                // it empty and still reports success.
                if (corps == null || corps.Count == 0)
                {
                    rslt.Result = true;
                    return rslt;
                }

                foreach (var corp in corps)
                {
                    // Only rows with RightCode of zero or more were read, so a company whose old
                    // row was hidden gets a new Id here. If two old rows share a UserGuid, the one
                    // with the latest LastUpdateTime wins.
                    AppCorpEntity ce = oldCorps.Where((c) => c.UserGuid == corp.UserGuid).FirstOrDefault();
                    if (ce == null)
                    {
                        // IsDefault is copied from the input only for a new row; a reused row
                        // keeps its stored value.
                        ce = new AppCorpEntity
                        {
                            IsDefault = corp.IsDefault,
                            Id = Guid.NewGuid().ToString()
                        };
                    }

                    ce.RightCode = corp.RightCode;
                    ce.AppUserKey = corp.AppUserKey;
                    ce.Auth = corp.Auth;
                    ce.CorpName = corp.CorpName;
                    ce.CreateTime = corp.CreateTime;
                    ce.FlowCode = corp.FlowCode;
                    ce.SocialCreditCode = corp.SocialCreditCode;
                    ce.UserGuid = corp.UserGuid;
                    ce.IsAdmin = corp.IsAdmin;
                    ce.KeyValue = corp.KeyValue;
                    ce.LastUpdateTime = corp.LastUpdateTime;
                    ce.RightCode = corp.RightCode;
                    Save(ce);
                }
                rslt.Result = true;

            }
            catch (Exception e)
            {
                rslt.Result = false;
                rslt.ResultMessage = "保存信息异常" + e.Message;
            }

            return rslt;
        }
        /// <summary>
        /// 保存公司信息
        /// </summary>
        /// <param name="entity"></param>
        public void Save(AppCorpEntity entity)
        {
            dao.Save(entity);
        }

        /// <summary>
        /// 获取公司信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public AppCorpEntity Get(string id)
        {
            AppCorpEntity ac = dao.Get(id);
            // A RightCode of 0 still counts as visible; only negative values make the row read as
            // absent.
            if (ac.RightCode >= 0)
            {
                return ac;
            }
            return null;
        }

        /// <summary>
        /// 获取公司信息
        /// </summary>
        /// <returns></returns>
        public IList<AppCorpEntity> GetList()
        {
            IList<AppCorpEntity> corpList = dao.GetList();
            if (corpList == null)
            {
                return null;
            }
            // Filtering comes before sorting, so the first entry is the visible row with the
            // latest LastUpdateTime.
            return corpList.Where(c => c.RightCode >= 0).ToList().OrderByDescending(x => x.LastUpdateTime).ToList();
        }

        /// <summary>
        /// 当前公司
        /// </summary>
        /// <returns></returns>
        public AppCorpEntity GetCurrentAppCorp()
        {
            var corpList = GetList();
            if (corpList == null)
            {
                return null;
            }
            // An empty table, or one with only hidden rows, gives null here.
            return corpList.FirstOrDefault();
        }
    }
}
