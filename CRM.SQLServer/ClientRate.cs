/*
 * Reads and writes rows of 客户进度表 for IClientRate, and each method hands one parameterised
 * statement to SqlHelper on SqlHelper.connstr. The two reads share a base select ending in "where
 * 1=1 ", so each can append its own " and ..." filter, and both map every row by column position
 * into a ClientRateInfo. The writes discard the affected-row count, so an id that matches nothing
 * goes unreported.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DBUtility;
using System.Data.SqlClient;
using CRM.Model;


namespace CRM.SQLServer
{
	/// <summary>
	/// ClientRate 的摘要说明。
	/// </summary>
    public class ClientRate : IClientRate
    {
        #region IClientRate 成员
        private const string SQL_SELECT_ClientRate = "select * from 客户进度表 where 1=1 ";
        private const string SQL_SELECT_ClientRateById = " and id=@id";
        /// <summary>
        /// The cid filter also sorts by 序号, so lists come back in the configured order; the id
        /// filter sets no order.
        /// </summary>
        private const string SQL_SELECT_ClientRateByCid = " and cid=@cid order by 序号 asc";
        private const string SQL_UPDATE_ClientRate = "update 客户进度表 set 进度名称=@进度名称,进度描述=@进度描述,序号=@序号 where id=@id";
        private const string SQL_ADD_ClientRate = "insert into 客户进度表(cid,进度名称,进度描述,序号) values(@cid,@进度名称,@进度描述,@序号)";
        private const string SQL_DELETE_ClientRateById = "delete from 客户进度表 where id=@id";



        public IList<ClientRateInfo> GetClientRateByCid(string cid)
        {
            IList<ClientRateInfo> clientRateinfos = new List<ClientRateInfo>();

            // The name has no leading @, but SqlClient still binds it to @cid in the text.
            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("cid", cid);

            // Disposing the reader here also closes the connection, because
            // SqlHelper.ExecuteReader opened it with CommandBehavior.CloseConnection.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_ClientRate + SQL_SELECT_ClientRateByCid, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    // Columns are read by position because the query is select *. The table's
                    // columns must therefore stay in the order the constructor takes: int, int,
                    // string, string, int, as in the test's ClientRateInfo(0, cid, "报价", "已报价",
                    // 1). A NULL in any column makes the getter throw.
                    ClientRateInfo clientRateinfo = new ClientRateInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetString(3), reader.GetInt32(4));
                    clientRateinfos.Add(clientRateinfo);
                }
            }
            // An unknown cid yields an empty list, not null.
            return clientRateinfos;
        }


        /// <summary>
        ///  根据id得到信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IList<ClientRateInfo> GetClientRateById(string id)
        {
            IList<ClientRateInfo> clientRateinfos = new List<ClientRateInfo>();

            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("id", id);

            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_ClientRate + SQL_SELECT_ClientRateById, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    ClientRateInfo clientRateinfo = new ClientRateInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetString(3), reader.GetInt32(4));
                    clientRateinfos.Add(clientRateinfo);
                }
            }
            return clientRateinfos;
        }

        public void ClientRateUpdateById(ClientRateInfo ClientRateinfo)
        {
            // cid is not among the parameters, so an update changes only the name, the description
            // and 序号, never the cid.
            SqlParameter[] pram = new SqlParameter[4];
            pram[0] = new System.Data.SqlClient.SqlParameter("进度名称", ClientRateinfo.进度名称);
            pram[1] = new System.Data.SqlClient.SqlParameter("进度描述", ClientRateinfo.进度描述);
            pram[2] = new System.Data.SqlClient.SqlParameter("序号", ClientRateinfo.序号);
            pram[3] = new System.Data.SqlClient.SqlParameter("id", ClientRateinfo.ID);

            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_UPDATE_ClientRate, pram);
        }


        /// <summary>
        ///  客户进度添加表
        /// </summary>
        /// <param name="ClientRateinfo"></param>
        public void ClientRateAdd(ClientRateInfo ClientRateinfo)
        {
            // No id parameter is sent; the insert leaves the id column to the database, so
            // ClientRateinfo.ID is ignored.
            SqlParameter[] pram = new SqlParameter[4];
            pram[0] = new System.Data.SqlClient.SqlParameter("进度名称", ClientRateinfo.进度名称);
            pram[1] = new System.Data.SqlClient.SqlParameter("进度描述", ClientRateinfo.进度描述);
            pram[2] = new System.Data.SqlClient.SqlParameter("序号", ClientRateinfo.序号);
            pram[3] = new System.Data.SqlClient.SqlParameter("cid", ClientRateinfo.CID);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_ADD_ClientRate, pram);
        }


        /// <summary>
        ///  根据id删除相应的信息
        /// </summary>
        /// <param name="id"></param>
        public void ClientRateDeleteById(string id)
        {
            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("id", id);
            // Deletes at most the one row; a missing id raises no error.
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_DELETE_ClientRateById, new SqlParameter[] { parameter });
        }
        #endregion
    }
}
