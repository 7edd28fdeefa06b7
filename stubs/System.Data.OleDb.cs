// Stand-in for the Jet OLE DB provider behind System.Data.OleDb, which does not exist outside
// Windows. Compiled into the program in place of the framework's own classes, it opens the file
// named by the connection string's Data Source (an SQLite file) and hands the SQL on to SQLite
// through Mono.Data.Sqlite, adding the Access functions now() and cdate() that the program's SQL uses.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(NowFunction));
            SqliteFunction.RegisterFunction(typeof(CDateFunction));
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }

        internal SqliteConnection Connection { get; private set; }

        /// <summary>Opens the Data Source file; like Jet, a missing file is an error and is not created.</summary>
        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            string path = Convert.ToString(builder["Data Source"]);
            if (Path.DirectorySeparatorChar == '/')
            {
                path = path.Replace('\\', '/');
            }
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(string.Format("找不到文件“{0}”。", path), path);
            }
            Connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path }.ConnectionString);
            Connection.Open();
        }

        public void Dispose()
        {
            if (Connection != null)
            {
                Connection.Dispose();
                Connection = null;
            }
        }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand command;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            command = new SqliteCommand(commandText, connection.Connection);
        }

        /// <summary>The values of the command's ? placeholders, in order.</summary>
        public SqliteParameterCollection Parameters
        {
            get { return command.Parameters; }
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public IDataReader ExecuteReader()
        {
            return command.ExecuteReader();
        }

        public void Dispose()
        {
            command.Dispose();
        }
    }

    [SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class NowFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now;
        }
    }

    /// <summary>cdate(text): the text read as a date the way Access reads it, in the current culture.</summary>
    [SqliteFunction(Name = "cdate", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class CDateFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return args[0] == null || args[0] is DBNull ? (object)DBNull.Value : DateTime.Parse(Convert.ToString(args[0]), CultureInfo.CurrentCulture);
        }
    }
}
