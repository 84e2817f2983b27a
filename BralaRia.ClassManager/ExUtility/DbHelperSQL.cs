/*
 * Wraps ADO.NET calls against SQL Server as static methods that each take a connection string and
 * SQL text. Every method ends up in PrepareCommand, which opens the connection, sets the command
 * text and type, and attaches the parameters. ExecuteNonQuery, ExecuteScalar, ExecuteDataset and
 * RunProcedure open and dispose a connection within each call, while ExecuteReader leaves its
 * connection open for the returned reader to close. After execution the parameters are cleared
 * from the command so that the same SqlParameter objects can be added to another command.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.ExUtility
{
    /// <summary>
    /// 数据访问基础类(基于SQLServer)
    /// </summary>
    public static class DbHelperSQL
    {
        #region 执行SQL语句
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, conn, cmdType, cmdText, commandParameters);
                // Returns the number of rows affected by the statement.
                int val = cmd.ExecuteNonQuery();
                // A SqlParameter can belong to only one command's collection at a time; clearing
                // it here lets a caller pass the same array to a later call.
                cmd.Parameters.Clear();
                return val;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteQuery(string connectionString, string SQLString)
        {
            // Runs text with no parameters; the empty params array passes through PrepareCommand
            // without adding anything.
            return ExecuteNonQuery(connectionString, CommandType.Text, SQLString);
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, conn, cmdType, cmdText, commandParameters);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // The first result table is named "ds", and any further result sets become
                    // "ds1", "ds2" and so on; callers here read Tables[0].
                    da.Fill(ds, "ds");
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }

        /// <summary>
        /// 执行查询，返回结果的第一行第一列
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, conn, cmdType, cmdText, commandParameters);
                // Returns null when the batch produces no rows, and DBNull.Value when the first
                // cell is NULL.
                object val = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return val;
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object），空值返回null
        /// </summary>
        public static object GetSingle(string connectionString, string SQLString, params SqlParameter[] cmdParms)
        {
            object obj = ExecuteScalar(connectionString, CommandType.Text, SQLString, cmdParms);
            // Folds both null and DBNull into null, so callers need only one check.
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                return null;
            }
            return obj;
        }

        /// <summary>
        /// 执行查询语句，返回SqlDataReader(使用后要Close，连接随之关闭)
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            SqlConnection conn = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand();
            try
            {
                PrepareCommand(cmd, conn, cmdType, cmdText, commandParameters);
                // CommandBehavior.CloseConnection ties the connection to the reader: closing or
                // disposing the reader closes the connection, and a reader that is never closed
                // keeps it open.
                SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return rdr;
            }
            catch
            {
                // On failure no reader exists to close the connection, so it is closed here before
                // the exception is rethrown.
                conn.Close();
                throw;
            }
        }
        #endregion

        #region 存储过程操作
        /// <summary>
        /// 执行存储过程，返回DataSet
        /// </summary>
        public static DataSet RunProcedure(string connectionString, string storedProcName, IDataParameter[] parameters, string tableName)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = new SqlCommand();
                // The command runs with CommandType.StoredProcedure, so storedProcName must be a
                // bare procedure name, and the DataSet's first table is named tableName.
                PrepareCommand(cmd, conn, CommandType.StoredProcedure, storedProcName, parameters);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    da.Fill(ds, tableName);
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }
        #endregion

        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, CommandType cmdType, string cmdText, IDataParameter[] cmdParms)
        {
            // Opens the connection only if it is not already open; every caller here passes a
            // newly created connection.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.CommandType = cmdType;
            if (cmdParms != null)
            {
                foreach (IDataParameter parm in cmdParms)
                {
                    // Null entries in the array are skipped rather than added.
                    if (parm == null) continue;
                    // SqlClient treats a parameter whose Value is null as not supplied, so input
                    // values left null are replaced with DBNull.Value to send SQL NULL; this
                    // changes the caller's own parameter objects, and output and return-value
                    // parameters are left alone.
                    if ((parm.Direction == ParameterDirection.InputOutput || parm.Direction == ParameterDirection.Input) && (parm.Value == null))
                    {
                        parm.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parm);
                }
            }
        }
    }
}
