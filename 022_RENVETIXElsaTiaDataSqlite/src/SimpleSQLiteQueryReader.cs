/*
 * Runs one SQL statement against an SQLite database and returns the first result row as a
 * collection of column name to value, or an empty collection on failure. The static ExecuteQuery
 * wraps construction and the private call. The dbPath argument is passed unchanged to
 * SQLiteConnection as its connection string.
 */
using System;
using System.Collections.Specialized;
using System.Data.SQLite;

namespace RENVETIX.ElsaTia.Data.Sqlite
{
    /// <summary>
    /// Reads the values of the first record of a query without a mapper
    /// (meant for queries that update nothing)
    /// </summary>
    public class SimpleSQLiteQueryReader
    {
        public static NameValueCollection ExecuteQuery(string query, string dbPath)
        {
            SimpleSQLiteQueryReader executor = new SimpleSQLiteQueryReader(query,dbPath);
            return executor.ExecuteQuery();
        }

        private string ConnectTerm;
        private string SqlQuery;

        public SimpleSQLiteQueryReader(string query, string dbPath)
        {
            ConnectTerm = dbPath;
            SqlQuery = query;
        }

        /// <summary>
        /// Opens and closes its own connection per call. Any exception, whether from the connection
        /// string, the SQL or the read, is swallowed and yields an empty collection.
        /// </summary>
        NameValueCollection ExecuteQuery()
        {
            NameValueCollection retv = new NameValueCollection();

            try
            {
                using (SQLiteConnection cnn = new SQLiteConnection(ConnectTerm))
                {
                    cnn.Open();
                    using (SQLiteCommand sqlite_cmd = new SQLiteCommand(cnn))
                    {
                        sqlite_cmd.CommandText = SqlQuery;
                        using (SQLiteDataReader sqlite_datareader = sqlite_cmd.ExecuteReader())
                        {
                            sqlite_datareader.Read();  // read one record!
                            retv = sqlite_datareader.GetValues();
                        }
                    }
                }
            }
            catch (Exception )
            {
                retv = new NameValueCollection();
            }
            return retv;
        }
    }
}
