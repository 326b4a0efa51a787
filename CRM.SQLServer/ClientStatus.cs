/*
 * Reads and writes rows of the 客户状态表 table for CRM.IDAL.IClientStatus through SqlHelper and
 * SqlHelper.connstr. Both read methods append one filter to the "where 1=1" base query and map
 * columns 0 to 3 by position into Model.ClientStatusInfo. Update, add and delete each run one
 * parameterized statement.
 */
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using CRM.DBUtility;
namespace CRM.SQLServer
{
    public class ClientStatus : CRM.IDAL.IClientStatus
    {
        #region SQL语句
        /// <summary>
        /// Filters are appended after 1=1 with a leading " and "; there is no ORDER BY suffix, so
        /// the order of the returned rows is not guaranteed.
        /// </summary>
        private const string SQL_SELECT_ClientStatus = "select * from 客户状态表 where 1=1 ";
        private const string SQL_SELECT_ClientStatusById = " and id=@id";
        private const string SQL_SELECT_ClientStatusByCid = " and cid=@cid";
        /// <summary>
        /// Changes only 客户状态 and 序号; cid stays as inserted.
        /// </summary>
        private const string SQL_UPDATE_ClientStatus = "update 客户状态表 set 客户状态=@客户状态,序号=@序号 where id=@id";
        private const string SQL_ADD_ClientStatus = "insert into 客户状态表(cid,客户状态,序号) values(@cid,@客户状态,@序号)";
        private const string SQL_DELETE_ClientStatusById = "delete from 客户状态表 where id=@id";
        #endregion
        #region 客户状态管理

        /// <summary>
        /// 跟据企业ID获取客户状态
        /// </summary>
        /// <param name="cid"></param>
        public IList<Model.ClientStatusInfo> GetClientStatusByCid(string cid)
        {
            IList<Model.ClientStatusInfo> ilclientstatuslist = new List<Model.ClientStatusInfo>();
            SqlParameter param = new SqlParameter("cid", cid);
            using (SqlDataReader sqldr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientStatus + SQL_SELECT_ClientStatusByCid, param))
            {
                while (sqldr.Read())
                {
                    // Columns are read by ordinal as int, int, string, int, so the table's column
                    // order must match the constructor's; a NULL in any of them makes its getter
                    // throw.
                    Model.ClientStatusInfo clientstateinfo = new Model.ClientStatusInfo(sqldr.GetInt32(0), sqldr.GetInt32(1), sqldr.GetString(2), sqldr.GetInt32(3));
                    ilclientstatuslist.Add(clientstateinfo);
                }
            }
            // A cid with no rows gives an empty list.
            return ilclientstatuslist;
        }

        /// <summary>
        /// 根据ID获取客户状态
        /// </summary>
        /// <returns></returns>
        public IList<Model.ClientStatusInfo> GetClientStatusById(string id)
        {
            IList<Model.ClientStatusInfo> ilclientstatuslist = new List<Model.ClientStatusInfo>();
            SqlParameter param = new SqlParameter("id", id);
            using (SqlDataReader sqldrclientstatus = SqlHelper.ExecuteReader
                (SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientStatus + SQL_SELECT_ClientStatusById, param))
            {
                while (sqldrclientstatus.Read())
                {
                    // Same ordinal mapping as GetClientStatusByCid, filtered by id instead; the
                    // result is a list even for a single id.
                    Model.ClientStatusInfo clientstateinfo =
                        new Model.ClientStatusInfo(sqldrclientstatus.GetInt32(0), sqldrclientstatus.GetInt32(1),
                        sqldrclientstatus.GetString(2), sqldrclientstatus.GetInt32(3));
                    ilclientstatuslist.Add(clientstateinfo);
                }
            }
            return ilclientstatuslist;
        }

        /// <summary>
        /// 根据ID更改客户状态
        /// </summary>
        /// <param name="clientStatusinfo"></param>
        public void ClientStatusUpdateById(Model.ClientStatusInfo clientStatusinfo)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("客户状态", clientStatusinfo.客户状态);
            param[1] = new SqlParameter("序号", clientStatusinfo.序号);
            // Parameters bind by name, so their array order need not follow the placeholder order
            // in SQL_UPDATE_ClientStatus.
            param[2] = new SqlParameter("id", clientStatusinfo.ID); SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_UPDATE_ClientStatus, param);
        }

        /// <summary>
        /// 添加一条客户状态
        /// </summary>
        /// <param name="clientStatusinfo"></param>
        public void ClientStatusAdd(Model.ClientStatusInfo clientStatusinfo)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("客户状态", clientStatusinfo.客户状态);
            param[1] = new SqlParameter("序号", clientStatusinfo.序号);
            // cid links the new status row to the record given in the model; the statement
            // supplies no id.
            param[2] = new SqlParameter("cid", clientStatusinfo.CID);
           
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_ClientStatus, param);
        }

        /// <summary>
        /// 跟据ID删除一条客户状态
        /// </summary>
        /// <param name="id"></param>
        public void ClientStatusDeleteById(string id)
        {
            SqlParameter param = new SqlParameter("id", id);
            // Returns nothing, so callers cannot tell whether a row was deleted.
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_ClientStatusById, param);
        }
        #endregion
    }
}
