/*
 * Reads and writes rows of 客户阶段表 through SqlHelper, turning each row it reads into a
 * ClientPhaseInfo. Both lookups share one base select ending in "where 1=1 ", to which a filter
 * fragment starting with " and" is appended. Every value reaches SQL as a SqlParameter, not as
 * text in the statement. The class keeps no state, so its methods can be called in any order.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DBUtility;
using System.Data.SqlClient;
using CRM.Model;
using System.Web.UI.WebControls;
using CRM.BLL;


namespace CRM.SQLServer
{
	/// <summary>
	/// ClientPhase 的摘要说明。
	/// </summary>
    public class ClientPhase : IClientPhase
    {
        #region IClientPhase 成员
        private const string SQL_SELECT_ClientPhase = "select * from 客户阶段表 where 1=1 ";
        /// <summary>
        /// Fragments begin with " and" and are only valid appended to SQL_SELECT_ClientPhase.
        /// </summary>
        private const string SQL_SELECT_ClientPhaseById = " and id=@id";
        private const string SQL_SELECT_ClientPhaseByCid = " and cid=@cid";
        private const string SQL_UPDATE_ClientPhase = "update 客户阶段表 set 客户阶段=@客户阶段,序号=@序号 where id=@id";
        private const string SQL_ADD_ClientPhase = "insert into 客户阶段表(cid,客户阶段,序号) values(@cid,@客户阶段,@序号)";
        private const string SQL_DELETE_ClientPhaseById = "delete from 客户阶段表 where id=@id";



        /// <summary>
        /// Returns every phase row with this cid, in whatever order the database yields them, since
        /// no order by is given; an empty list means no match.
        /// </summary>
        public IList<ClientPhaseInfo> GetClientPhaseByCid(string cid)
        {
            IList<ClientPhaseInfo> clientPhaseinfos = new List<ClientPhaseInfo>();

            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("cid", cid);

            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_ClientPhase+SQL_SELECT_ClientPhaseByCid, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    // Columns are read by position from select *, so the table must keep the order
                    // int, int, string, int; a NULL in any of them makes its Get call throw.
                    ClientPhaseInfo clientPhaseinfo = new ClientPhaseInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3));
                    clientPhaseinfos.Add(clientPhaseinfo);
                }
            }
            return clientPhaseinfos;
        }


        /// <summary>
        ///  根据id得到信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IList<ClientPhaseInfo> GetClientPhaseById(string id)
        {
            // Lookup by id still returns a list, empty when nothing matches.
            IList<ClientPhaseInfo> clientPhaseinfos = new List<ClientPhaseInfo>();

            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("id", id);

            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_ClientPhase+SQL_SELECT_ClientPhaseById, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    ClientPhaseInfo clientPhaseinfo = new ClientPhaseInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3));
                    clientPhaseinfos.Add(clientPhaseinfo);
                }
            }
            return clientPhaseinfos;
        }

        /// <summary>
        /// Only the stage text and 序号 change; cid is not in the update, so a row keeps its cid.
        /// </summary>
        public void ClientPhaseUpdateById(ClientPhaseInfo clientPhaseinfo)
        {
            SqlParameter[] pram = new SqlParameter[3];
            pram[0] = new System.Data.SqlClient.SqlParameter("客户阶段", clientPhaseinfo.客户阶段);
            pram[1] = new System.Data.SqlClient.SqlParameter("序号", clientPhaseinfo.序号);
            pram[2] = new System.Data.SqlClient.SqlParameter("id", clientPhaseinfo.ID);

            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_UPDATE_ClientPhase, pram);
        }


        /// <summary>
        ///  客户阶段添加表
        /// </summary>
        /// <param name="clientPhaseinfo"></param>
        public void ClientPhaseAdd(ClientPhaseInfo clientPhaseinfo)
        {
            // The insert lists no id column, so the database supplies the new row's id, and it is
            // not read back into clientPhaseinfo.
            SqlParameter[] pram = new SqlParameter[3];
            pram[0] = new System.Data.SqlClient.SqlParameter("客户阶段", clientPhaseinfo.客户阶段);
            pram[1] = new System.Data.SqlClient.SqlParameter("序号", clientPhaseinfo.序号);
            pram[2] = new System.Data.SqlClient.SqlParameter("cid", clientPhaseinfo.CID);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_ADD_ClientPhase, pram);
        }


        /// <summary>
        ///  根据id删除相应的信息
        /// </summary>
        /// <param name="id"></param>
        public void ClientPhaseDeleteById(string id)
        {
            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("id", id);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_DELETE_ClientPhaseById, new SqlParameter[] { parameter });
        }
        #endregion
    }
}
