/*
 * Reads and writes rows of the 页面操作表 table through SqlHelper, where each row holds an id, a pid, a
 * 操作名称 and a 序号. Both readers append a filter fragment to one shared base query, walk a
 * SqlDataReader into PagesRightInfo objects and dispose the reader in a finally block. Update,
 * insert and delete send named parameters through ExecuteNonQuery and return nothing to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CRM.IDAL;
using CRM.Model;
using System.Data.SqlClient;
using System.Data;
using CRM.DBUtility;

namespace CRM.SQLServer
{
    public class PagesRight : IPagesRight
    {
        /// <summary>
        /// The always-true 1=1 lets each fragment below begin with " and". Any fragment can then be
        /// appended without checking whether a where clause exists yet.
        /// </summary>
        private const String SQL_SELECT_PagesRight = "select * from 页面操作表 where 1=1 ";
        private const String SQL_SELECT_PagesRightById = " and id=@id";
        private const String SQL_SELECT_PagesRightBypid = " and pid=@pid";
        private const String SQL_UPDATE_PagesRight = "update 页面操作表 set 操作名称=@操作名称,序号=@序号 where id=@id";
        private const String SQL_ADD_PagesRight = "insert into 页面操作表(pid,操作名称,序号) values(@pid,@操作名称,@序号)";
        private const String SQL_DELETE_PagesRightById = "delete from 页面操作表 where id=@id";
        /// <summary>
        /// Returns all operations whose pid matches, in whatever order the database gives, since
        /// the query has no order by. No match yields an empty list.
        /// </summary>
        public IList<PagesRightInfo> GetPagesRightByPid(String pid)
        {
            IList<PagesRightInfo> ilist = new List<PagesRightInfo>();
            SqlParameter parm = new SqlParameter("pid", pid);
            SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_PagesRight + SQL_SELECT_PagesRightBypid, parm);
            try
            {
                while (sdr.Read())
                {
                    // Column positions 0 to 3 must be int, int, string, int to match the
                    // constructor. A NULL in any of them throws before the row is added.
                    PagesRightInfo PagesRightinfo = new PagesRightInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetString(2), sdr.GetInt32(3));
                    ilist.Add(PagesRightinfo);
                }
            }
            finally
            {
                // Disposal runs even when a row fails to map, so the reader is released on every
                // path.
                if (sdr != null)
                    sdr.Dispose();
            }
            return ilist;
        }
        /// <summary>
        /// Same mapping as GetPagesRightByPid, but with the id fragment appended in place of the
        /// pid one.
        /// </summary>
        public IList<PagesRightInfo> GetPagesRightById(String id)
        {
            IList<PagesRightInfo> ilist = new List<PagesRightInfo>();
            SqlParameter parm = new SqlParameter("id", id);
            SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_PagesRight + SQL_SELECT_PagesRightById, parm);
            try
            {
                while (sdr.Read())
                {
                    PagesRightInfo PagesRightinfo = new PagesRightInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetString(2), sdr.GetInt32(3));
                    ilist.Add(PagesRightinfo);
                }
            }
            finally
            {
                if (sdr != null)
                    sdr.Dispose();
            }
            return ilist;
        }

        /// <summary>
        /// Only 操作名称 and 序号 change. The row keeps its pid, so an operation cannot be moved to
        /// another pid here.
        /// </summary>
        public void PagesRightUpdateById(PagesRightInfo PagesRightinfo)
        {
            SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("操作名称",PagesRightinfo.操作名称),
                new SqlParameter("序号",PagesRightinfo.序号),
                new SqlParameter("id",PagesRightinfo.ID)
            };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_UPDATE_PagesRight, parms);
        }
        /// <summary>
        /// The id is not sent, so the database fills it. The pid decides which parent the new
        /// operation belongs to.
        /// </summary>
        public void PagesRightAdd(PagesRightInfo PagesRightinfo)
        {
            SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("操作名称",PagesRightinfo.操作名称),
                new SqlParameter("序号",PagesRightinfo.序号),
                new SqlParameter("pid",PagesRightinfo.PID),
            };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_PagesRight, parms);
        }

        public void PagesRightDeleteById(string id)
        {
            // Removes only the row with this id. Rows whose pid equals this id are not touched.
            SqlParameter param = new SqlParameter("id", id);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_PagesRightById, param);
        }
    }
}
