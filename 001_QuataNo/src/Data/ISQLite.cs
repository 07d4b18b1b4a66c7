/*
 * Declares a single method through which implementers supply an SQLiteConnection.
 */
using SQLite;

namespace QuataNo.Data
{
    public interface ISQLite
    {
        SQLiteConnection GetConnection();
    }
}
