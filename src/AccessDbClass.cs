using System.Data;
using System.Data.OleDb;

namespace 药品资质备案信息采集
{
    /// <summary>
    /// Opens an Access database file through the Jet OLE DB provider and runs SQL on a connection
    /// that the caller opens and closes.
    /// </summary>
    class AccessDbClass
    {
        public AccessDbClass(string dbPath, string password)
        {
            ConnString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}", dbPath, password);
        }

        public string ConnString { get; private set; }

        /// <summary>Runs strSQL; values fill its ? placeholders in order.</summary>
        public int ExecuteSQLNonquery(OleDbConnection conn, string strSQL, params object[] values)
        {
            using (OleDbCommand cmd = CreateCommand(conn, strSQL, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public DataTable SelectToDataTable(OleDbConnection conn, string strSQL, params object[] values)
        {
            DataTable table = new DataTable();
            using (OleDbCommand cmd = CreateCommand(conn, strSQL, values))
            using (IDataReader reader = cmd.ExecuteReader())
            {
                table.Load(reader);
            }
            return table;
        }

        private static OleDbCommand CreateCommand(OleDbConnection conn, string strSQL, object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(strSQL, conn);
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue(null, value ?? System.DBNull.Value);
            }
            return cmd;
        }
    }
}
