/*
 * Runs parameterised SQL against the database named by the connStr entry in the application
 * configuration, opening and disposing a new connection on each call.
 */
using System.Configuration;
using System.Data;
using System.Data.OleDb;

namespace Ptpj
{
    public static class SqlHelper
    {
        /// <summary>
        /// Read once, when the class is first used; a missing connStr entry makes that first use
        /// fail.
        /// </summary>
        private static readonly string connStr = ConfigurationManager.ConnectionStrings["connStr"].ConnectionString;

        public static DataTable ExecuteDataTable(string sql, params OleDbParameter[] parameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connStr))
            using (OleDbCommand cmd = new OleDbCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                DataTable dt = new DataTable();
                // Load reads every row before the connection is disposed, so the returned table
                // stays usable after the method returns.
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }

        public static void ExecuteNonQuery(string sql, params OleDbParameter[] parameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connStr))
            using (OleDbCommand cmd = new OleDbCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
