/*
 * Static ADO.NET helpers that run SQL text or stored procedures against the "wap" connection
 * string. Each call creates and opens its own SqlConnection. Methods that return tables, row
 * counts or scalars close it through using. Methods that return a SqlDataReader hand the
 * connection to the reader through CommandBehavior.CloseConnection, so the caller must dispose the
 * reader to release it. ProPagerValue runs a paging procedure that has output parameters and
 * returns its first result table.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.cyrabex_DAL.DB
{
    public class DBWapHelper
    {
        /// <summary>
        /// Instance-level connection for callers that set it; none of the static methods read it.
        /// </summary>
        SqlConnection conn;

        public SqlConnection Conn
        {
            get { return conn; }
            set { conn = value; }
        }

        public static string Getsqlconnection()
        {
            // Throws NullReferenceException when the config has no "wap" connection string entry.
            return ConfigurationManager.ConnectionStrings["wap"].ConnectionString;
        }

        /// <summary>
        /// 返回数据表
        /// </summary>
        /// <param name="proc"></param>
        /// <returns></returns>
        public static DataTable ProPagerValue(string proc, ref SqlParameter[] para)
        {

            // para needs at least ten entries. Entries 7 to 9 become outputs and must be named
            // @MaxPage, @TotalRow and @Descript, because they are read back by those names.
            try
            {
                SqlConnection conn = new SqlConnection(Getsqlconnection());
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = proc;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = conn;
                if (para != null)
                {
                    foreach (SqlParameter p in para)
                        cmd.Parameters.Add(p);
                }
                para[7].Direction = ParameterDirection.Output;
                para[8].Direction = ParameterDirection.Output;
                para[9].Direction = ParameterDirection.Output;

                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds);
                cmd.ExecuteNonQuery();
                string MaxPage = cmd.Parameters["@MaxPage"].Value.ToString();
                string TotalRow = cmd.Parameters["@TotalRow"].Value.ToString();
                string descript = cmd.Parameters["@Descript"].Value.ToString();
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
                // Only the first table is returned. The output values reach the caller through the
                // SqlParameter objects in para, which are the same instances added to the command.
                return ds.Tables[0];
            }
            catch (Exception e)
            {
                Console.WriteLine("发生异常: " + e.Message);
                Console.WriteLine("堆栈跟踪: " + e.StackTrace);
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }
             
        }

        /// <summary>
        /// On failure the connection is closed before rethrowing. On success the reader owns the
        /// connection and closes it when the reader is closed.
        /// </summary>
        public static SqlDataReader GetReader(string SqlStr)
        {
            SqlConnection conn = new SqlConnection(Getsqlconnection());

            try
            {
                SqlCommand s = new SqlCommand();
                s.Connection = conn;
                s.CommandText = SqlStr;
                conn.Open();
                return s.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 用存储过程返回一个数据阅读器
        /// </summary>
        /// <param name="proc"></param>
        /// <returns></returns>
        public static SqlDataReader ProRead(string proc, SqlParameter[] para)
        {
            SqlConnection conn = new SqlConnection(Getsqlconnection());
            conn.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = proc;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = conn;
            if (para != null)
            {
                foreach (SqlParameter p in para)
                    cmd.Parameters.Add(p);
            }
            // The caller owns the returned reader; closing it closes the connection.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static SqlDataReader GetReader(string SqlStr, SqlParameter[] paras)
        {
            SqlConnection conn = new SqlConnection(Getsqlconnection());

            SqlCommand s = new SqlCommand();
            s.Connection = conn;
            s.CommandText = SqlStr;
            // AddRange throws on a null array. A SqlParameter can belong to only one command's
            // collection at a time, so the same objects cannot be reused in another command while
            // this one still holds them.
            s.Parameters.AddRange(paras);
            conn.Open();
            return s.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static DataTable GetTable(string SqlStr)
        {
            using (SqlConnection conn = new SqlConnection(Getsqlconnection()))
            {
                // The adapter runs the SQL text as given, with no parameters.
                SqlDataAdapter d = new SqlDataAdapter(SqlStr, conn);
                DataTable t = new DataTable();
                conn.Open();
                d.Fill(t);
                conn.Close();
                return t;
            }
        }

        public static DataSet GetDataSetAll(string SqlStr)
        {
            using (SqlConnection conn = new SqlConnection(Getsqlconnection()))
            {
                SqlDataAdapter d = new SqlDataAdapter(SqlStr, conn);
                DataSet t = new DataSet();
                conn.Open();
                d.Fill(t);
                conn.Close();
                return t;
            }
        }

        /// <summary>
        /// Returns only the first table. A query that yields no result set makes Tables[0] throw
        /// IndexOutOfRangeException.
        /// </summary>
        public static DataTable GetDataSet(string sql, params SqlParameter[] values)
        {
            using (SqlConnection conn = new SqlConnection(Getsqlconnection()))
            {
                DataSet ds = new DataSet();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddRange(values);
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                conn.Open();
                sda.Fill(ds);
                conn.Close();
                return ds.Tables[0];
            }
        }

        public static int ExecuteCommand(string safeSql)
        {
            using (SqlConnection conn = new SqlConnection(Getsqlconnection()))
            {

                SqlCommand s = new SqlCommand();
                s.Connection = conn;
                s.CommandText = safeSql;
                conn.Open();
                // Returns the number of affected rows, or -1 for statements that report none, such
                // as DDL or batches run with SET NOCOUNT ON.
                int result = s.ExecuteNonQuery();
                conn.Close();
                return result;

            }



        }

        public static int ExecuteCommand(string sql, params SqlParameter[] values)
        {
            using (SqlConnection conn = new SqlConnection(Getsqlconnection()))
            {
                SqlCommand s = new SqlCommand();
                s.Connection = conn;
                s.CommandText = sql;
                s.Parameters.AddRange(values);
                conn.Open();
                int result = s.ExecuteNonQuery();
                conn.Close();
                return result;
            }
        }

        public static object GetScalar(string SqlStr)
        {
            using (SqlConnection conn = new SqlConnection(Getsqlconnection()))
            {
                SqlCommand s = new SqlCommand();
                s.Connection = conn;
                s.CommandText = SqlStr;
                conn.Open();
                // Returns the first column of the first row, null when there are no rows, and
                // DBNull.Value when that column is SQL NULL.
                object result = s.ExecuteScalar();
                conn.Close();
                return result;
            }
        }

        public static object GetScalar(string sql, params SqlParameter[] values)
        {
            using (SqlConnection conn = new SqlConnection(Getsqlconnection()))
            {

                SqlCommand s = new SqlCommand();
                s.Connection = conn;
                s.CommandText = sql;
                s.Parameters.AddRange(values);
                conn.Open();
                // Same result rules as the unparameterized overload; values must not be null.
                object result = s.ExecuteScalar();
                conn.Close();
                return result;

            }
        }
        

    }


}
