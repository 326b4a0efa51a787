/*
 * Runs one SQL Server command per call. Each public method opens a new connection from the given
 * string, has PrepareCommand attach the non-null parameters, executes, then clears the command's
 * parameters. ExecuteNonQuery, ExecuteScalar and ExecuteDataSet close the connection before they
 * return, while ExecuteReader passes the still-open connection to the reader it returns.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace CRM.DBUtility
{
    /// <summary>
    /// SQL Server 数据访问帮助类
    /// </summary>
    public abstract class SqlHelper
    {
        /// <summary>
        /// 配置文件中的数据库连接字符串
        /// </summary>
        public static readonly string connstr = ConfigurationManager.ConnectionStrings["connstr"].ConnectionString;

        #region 执行命令
        /// <summary>
        /// 执行命令，返回受影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = PrepareCommand(conn, cmdType, cmdText, commandParameters);
                int rows = cmd.ExecuteNonQuery();
                // Clearing detaches the caller's SqlParameter objects, because a SqlParameter
                // already held by another command's collection cannot be added again.
                cmd.Parameters.Clear();
                return rows;
            }
        }

        /// <summary>
        /// 执行查询，返回打开的 SqlDataReader，关闭读取器时连接随之关闭
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            // The connection is not in a using block because it must stay open while the caller
            // reads; CommandBehavior.CloseConnection closes it when the reader is disposed, so
            // callers must dispose the reader.
            SqlConnection conn = new SqlConnection(connectionString);
            try
            {
                SqlCommand cmd = PrepareCommand(conn, cmdType, cmdText, commandParameters);
                SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return reader;
            }
            catch
            {
                // A failed open or execute leaves no reader to close the connection, so it is
                // closed here and the exception is rethrown unchanged.
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = PrepareCommand(conn, cmdType, cmdText, commandParameters);
                // Yields null when the result has no rows and DBNull.Value when the first cell is
                // NULL.
                object value = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return value;
            }
        }

        /// <summary>
        /// 执行查询，返回 DataSet
        /// </summary>
        public static DataSet ExecuteDataSet(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = PrepareCommand(conn, cmdType, cmdText, commandParameters);
                DataSet ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds);
                cmd.Parameters.Clear();
                return ds;
            }
        }
        #endregion

        /// <summary>
        /// 打开连接并准备命令，只加入数组中存在的参数；执行后清空参数，调用方可把同一参数再用于下一条命令
        /// </summary>
        private static SqlCommand PrepareCommand(SqlConnection conn, CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
        {
            conn.Open();
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            // A null array, as GetSystemUserByAll passes, and null entries are skipped, so a
            // command can run with no parameters.
            if (cmdParms != null)
            {
                foreach (SqlParameter parm in cmdParms)
                {
                    if (parm != null)
                        cmd.Parameters.Add(parm);
                }
            }
            return cmd;
        }
    }
}
