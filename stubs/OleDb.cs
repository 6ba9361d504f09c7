// Stand-in for System.Data.OleDb, which Mono does not implement: only the members that SqlHelper
// and the DALs call, handed on to PostgreSQL through Npgsql. Built off Windows only (Ptpj.csproj).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.OleDb
{
    public class OleDbParameter : NpgsqlParameter
    {
        public OleDbParameter(string name, object value) : base(name, value) { }
    }

    public class OleDbConnection : IDisposable
    {
        internal readonly NpgsqlConnection Connection;
        public OleDbConnection(string connectionString) { Connection = new NpgsqlConnection(connectionString); }
        public void Open() { Connection.Open(); }
        public void Dispose() { Connection.Dispose(); }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly string sql;
        private readonly OleDbConnection conn;
        public readonly List<OleDbParameter> Parameters = new List<OleDbParameter>();
        public OleDbCommand(string sql, OleDbConnection conn) { this.sql = sql; this.conn = conn; }

        // Binds by position, as OleDb does: the i-th @name placeholder takes the i-th parameter.
        private NpgsqlCommand Build()
        {
            int i = 0;
            NpgsqlCommand cmd = new NpgsqlCommand(Regex.Replace(sql, @"@\w+", m => "@p" + i++), conn.Connection);
            for (int j = 0; j < Parameters.Count; j++)
                cmd.Parameters.AddWithValue("p" + j, Parameters[j].Value);
            return cmd;
        }
        public IDataReader ExecuteReader() { return Build().ExecuteReader(); }
        public int ExecuteNonQuery() { return Build().ExecuteNonQuery(); }
        public void Dispose() { }
    }
}
