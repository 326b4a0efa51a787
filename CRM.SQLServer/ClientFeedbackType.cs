/*
 * Reads and writes rows of the 客户联系类型表 table through SqlHelper and turns each result row into a
 * ClientFeedbackTypeInfo. The two lookups share one base SELECT and differ only in the filter
 * suffix appended to it. Update, add and delete each run a single parameterised statement and
 * return nothing. Every call goes through SqlHelper.connstr on its own, so no state is kept
 * between calls and they can be made in any order.
 */
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using CRM.DBUtility;
using CRM.IDAL;
using CRM.Model;

namespace CRM.SQLServer
{
    public class ClientFeedbackType:IClientFeedbackType
    {
        /// <summary>
        /// The always-true 1=1 lets each filter constant start with " and " and be appended
        /// directly, so any new filter must keep that leading space and keyword.
        /// </summary>
        private const string SQL_SELECT_ClientFeedbackType = "select * from 客户联系类型表 where 1=1 ";
        private const string SQL_SELECT_ClientFeedbackTypeById = " and id=@id";
        private const string SQL_SELECT_ClientFeedbackTypeByCid = " and cid=@cid";
        private const string SQL_UPDATE_ClientFeedbackType = "update 客户联系类型表 set 联系类型=@联系类型,序号=@序号 where id=@id";
        private const string SQL_ADD_ClientFeedbackType = "insert into 客户联系类型表(cid,联系类型,序号) values(@cid,@联系类型,@序号)";
        private const string SQL_DELETE_ClientFeedbackTypeById = "delete from 客户联系类型表 where id=@id";

        #region IClientFeedbackType 成员

        public IList<ClientFeedbackTypeInfo> GetClientFeedbackTypeByCid(string cid)
        {
            IList<ClientFeedbackTypeInfo> ClientFeedbackTypelist = new List<ClientFeedbackTypeInfo>();
            SqlParameter parameter = new SqlParameter("cid", cid);
            // The cid string is sent as a parameter rather than concatenated into the SQL, and SQL
            // Server converts it to the column's type.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientFeedbackType + SQL_SELECT_ClientFeedbackTypeByCid, parameter))
            {
                while (reader.Read())
                {
                    // Columns are read by position from select *, so this depends on the table's
                    // column order: ordinal 2 must be text and ordinals 0, 1 and 3 integers. A
                    // NULL in any of them makes the typed getter throw.
                    ClientFeedbackTypeInfo clientFeedbackTypeinfo = new ClientFeedbackTypeInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2),reader.GetInt32(3));
                    ClientFeedbackTypelist.Add(clientFeedbackTypeinfo);
                }
            }
            // An unknown cid gives an empty list, never null.
            return ClientFeedbackTypelist;
        }

        /// <summary>
        /// Returns a list to match the cid lookup; if id is unique, the list holds zero or one
        /// item.
        /// </summary>
        public IList<ClientFeedbackTypeInfo> GetClientFeedbackTypeById(string id)
        {
            IList<ClientFeedbackTypeInfo> ClientFeedbackTypelist = new List<ClientFeedbackTypeInfo>();
            SqlParameter parameter = new SqlParameter("id", id);
            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientFeedbackType + SQL_SELECT_ClientFeedbackTypeById, parameter))
            {
                while (reader.Read())
                {
                    ClientFeedbackTypeInfo clientFeedbackTypeinfo = new ClientFeedbackTypeInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3));
                    ClientFeedbackTypelist.Add(clientFeedbackTypeinfo);
                }
            }
            return ClientFeedbackTypelist;
        }

        /// <summary>
        /// Overwrites only 联系类型 and 序号 on the row matching ID and leaves cid unchanged. A
        /// nonexistent ID updates nothing and raises no error.
        /// </summary>
        public void ClientFeedbackTypeUpdateById(ClientFeedbackTypeInfo ClientFeedbackTypeinfo)
        {
            SqlParameter[] parameter = new SqlParameter[] 
                                              { 
                                                  new SqlParameter("联系类型",ClientFeedbackTypeinfo.联系类型),
                                                  new SqlParameter("序号",ClientFeedbackTypeinfo.序号),
                                                  new SqlParameter("id",ClientFeedbackTypeinfo.ID)
                                              };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_UPDATE_ClientFeedbackType, parameter);
        }

        /// <summary>
        /// The insert gives no id, so the database must assign it, and any ID set on the argument
        /// is ignored.
        /// </summary>
        public void ClientFeedbackTypeAdd(ClientFeedbackTypeInfo ClientFeedbackTypeinfo)
        {
            SqlParameter[] parameter = new SqlParameter[] 
                                              { 
                                                  new SqlParameter("联系类型",ClientFeedbackTypeinfo.联系类型),
                                                  new SqlParameter("序号",ClientFeedbackTypeinfo.序号),
                                                  new SqlParameter("cid",ClientFeedbackTypeinfo.CID)
                                              };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_ClientFeedbackType, parameter);
        }

        public void ClientFeedbackTypeDeleteById(string id)
        {
            SqlParameter parameter = new SqlParameter("id", id);
            // The affected-row count from ExecuteNonQuery is discarded, so deleting an id that
            // does not exist fails silently.
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_ClientFeedbackTypeById, parameter);
        }
        #endregion
    }
}
