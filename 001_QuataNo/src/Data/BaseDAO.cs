/*
 * Generic SQLite-net table access: each instance gets a connection from the platform ISQLite
 * service and makes sure the table for T exists. It then offers insert-or-replace, primary-key
 * lookup, full listing, clearing and an emptiness check.
 */
using System.Collections.Generic;
using QuataNo.Models;
using SQLite;
using Xamarin.Forms;

namespace QuataNo.Data
{
    /// <summary>
    /// 本地表的通用读写，连接由平台的 ISQLite 提供
    /// </summary>
    public class BaseDAO<T> where T : BaseEntity, new()
    {
        protected readonly SQLiteConnection database;

        public BaseDAO()
        {
            database = DependencyService.Get<ISQLite>().GetConnection();
            // Runs on every construction; SQLite-net creates the table when it is missing and
            // keeps the existing rows otherwise.
            database.CreateTable<T>();
        }

        /// <summary>
        /// 按 Id 新增或覆盖
        /// </summary>
        public void Save(T entity)
        {
            database.InsertOrReplace(entity);
        }

        public T Get(string id)
        {
            // Find looks up by primary key and returns null when no row matches.
            return database.Find<T>(id);
        }

        public IList<T> GetList()
        {
            return database.Table<T>().ToList();
        }

        public void DeleteAll()
        {
            database.DeleteAll<T>();
        }

        /// <summary>
        /// 表中没有数据
        /// </summary>
        public bool NoExist()
        {
            return database.Table<T>().Count() == 0;
        }
    }
}
