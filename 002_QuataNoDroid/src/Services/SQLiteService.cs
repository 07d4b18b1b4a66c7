/*
 * Gives every caller a new SQLite connection to QuataNo.db3 in the app's files directory, and the
 * caller owns that connection.
 */
using System.IO;
using QuataNo.Data;
using SQLite;
using Xamarin.Forms;

[assembly: Dependency(typeof(QuataNo.Droid.Services.SQLiteService))]
namespace QuataNo.Droid.Services
{
    /// <summary>
    /// 应用私有目录（files）下的数据库
    /// </summary>
    public class SQLiteService : ISQLite
    {
        public SQLiteConnection GetConnection()
        {
            var path = Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, "QuataNo.db3");
            return new SQLiteConnection(path);
        }
    }
}
