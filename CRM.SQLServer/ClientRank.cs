/*
 * Maps rows of 客户级别表 to ClientRankInfo objects and back through SqlHelper, using the shared
 * connection string SqlHelper.connstr for every call. Reads build their SQL by appending one
 * and-clause to a base select, bind one named parameter and copy each row by column position into
 * a new list. Writes run a single parameterised insert, update or delete and return nothing, so
 * callers cannot see how many rows changed.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using CRM.IDAL;
using CRM.DBUtility;
using CRM.Model;

namespace CRM.SQLServer
{
    public class ClientRank:IClientRank
    {
        #region SQL语句
        //查询
        const string SQL_SELECT_ClientRank ="select * from 客户级别表 where 1=1 ";
        /// <summary>
        /// The base select ends in where 1=1, which lets each of these fragments start with and and
        /// be appended directly.
        /// </summary>
        const string SQL_SELECT_ClientRankById = " and id=@id";
        const string SQL_SELECT_ClientRankByCid = " and cid=@cid";
        //修改
        const string SQL_UPDATE_ClientRank = "update 客户级别表 set 客户级别=@客户级别,序号=@序号 where id=@id";
        //添加
        const string SQL_ADD_ClientRank = "insert into 客户级别表(cid,客户级别,序号) values(@cid,@客户级别,@序号)";
        //删除
        const string SQL_DELETE_ClientRankById = "delete from 客户级别表 where id=@id";

        #endregion
        #region 查询
        public IList<ClientRankInfo> GetClientRankByCid(string cid)
        {
            IList<ClientRankInfo> clientrankinfolist = new List<ClientRankInfo>();
            SqlParameter sp = new SqlParameter("cid", cid);
            // Columns are read by position from select *, so the first four columns must be int,
            // int, string, int in the constructor's order; a NULL in any of them makes the typed
            // getter throw.
            using (SqlDataReader DR = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientRank + SQL_SELECT_ClientRankByCid, sp))
            {
                while (DR.Read())
                {
                    ClientRankInfo clientrankinfo = new ClientRankInfo(
                        DR.GetInt32(0),
                        DR.GetInt32(1),
                       DR.GetString(2),
                        DR.GetInt32(3)
                       );
                    clientrankinfolist.Add(clientrankinfo);
                }
            }
            return clientrankinfolist;
        }

        /// <summary>
        /// Returns a list even for an id lookup; it is empty when no row has this id.
        /// </summary>
        public IList<ClientRankInfo> GetClientRankById(string id)
        {
            IList<ClientRankInfo> clientrankinfolist = new List<ClientRankInfo>();
            SqlParameter sp = new SqlParameter("id", id);
            using (SqlDataReader DR = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientRank + SQL_SELECT_ClientRankById, sp))
            {
                while (DR.Read())
                {
                    ClientRankInfo clientrankinfo = new ClientRankInfo(
                        DR.GetInt32(0),
                        DR.GetInt32(1),
                       DR.GetString(2),
                        DR.GetInt32(3)
                       );
                    clientrankinfolist.Add(clientrankinfo);
                }
            }
            return clientrankinfolist;
        }
        #endregion
        #region 修改
        /// <summary>
        /// Only 客户级别 and 序号 change; cid is not in the update, and the row is chosen by the model's
        /// ID.
        /// </summary>
        public void ClientRankUpdateById(ClientRankInfo clientRankinfo)
        {
            SqlParameter[] sp ={
                                   new SqlParameter("客户级别",clientRankinfo.客户级别),
                                   new SqlParameter("序号",clientRankinfo.序号),
                                   new SqlParameter("id",clientRankinfo.ID)
                               };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_UPDATE_ClientRank, sp);

        }
        #endregion
        #region 添加
        /// <summary>
        /// id is not in the insert's column list, so the table supplies it and the model's ID is
        /// not read here.
        /// </summary>
        public void ClientRankAdd(ClientRankInfo clientRankinfo)
        {
            SqlParameter[] sp = {
                                   new SqlParameter("客户级别",clientRankinfo.客户级别),
                                   new SqlParameter("序号",clientRankinfo.序号),
                                   new SqlParameter("cid",clientRankinfo.CID)
                               };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_ClientRank, sp);
        }
        #endregion
        #region 删除
        public void ClientRankDeleteById(string id)
        {
            SqlParameter sp = new SqlParameter("id", id);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_ClientRankById, sp);
        }
        #endregion 
    }
}
