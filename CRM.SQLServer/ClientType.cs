/*
 * Reads and writes rows of 客户类型表 through SqlHelper, mapping each row read into a ClientTypeInfo.
 * The two lookups build their SQL by appending a " and ..." fragment to one base select that ends
 * in "where 1=1 "; update, insert and delete use fixed statements. All values go in as
 * SqlParameters. No instance state is kept between calls.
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
	/// ClientType 的摘要说明。
	/// </summary>
    public class ClientType : IClientType
    {
        #region IClientType 成员
        private const string SQL_SELECT_ClientType = "select * from 客户类型表 where 1=1 ";
        private const string SQL_SELECT_ClientTypeById = " and id=@id";
        private const string SQL_SELECT_ClientTypeByCid = " and cid=@cid";
        private const string SQL_UPDATE_ClientType = "update 客户类型表 set 客户类型=@客户类型,序号=@序号 where id=@id";
        private const string SQL_ADD_ClientType = "insert into 客户类型表(cid,客户类型,序号) values(@cid,@客户类型,@序号)";
        private const string SQL_DELETE_ClientTypeById = "delete from 客户类型表 where id=@id";



        /// <summary>
        /// Collects every type row whose cid matches; with no order by, row order is the
        /// database's, and no match yields an empty list.
        /// </summary>
        public IList<ClientTypeInfo> GetClientTypeByCid(string cid)
        {
            IList<ClientTypeInfo> clienttypeinfos = new List<ClientTypeInfo>();

            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("cid", cid);

            // Disposing the reader in using closes it after the loop even if reading throws.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_ClientType+SQL_SELECT_ClientTypeByCid, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    // Positional reads tie this to the column order of select *: int, int, string,
                    // int; a NULL value makes the matching Get call throw.
                    ClientTypeInfo clienttypeinfo = new ClientTypeInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3));
                    clienttypeinfos.Add(clienttypeinfo);
                }
            }
            return clienttypeinfos;
        }


        /// <summary>
        ///  根据id得到信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IList<ClientTypeInfo> GetClientTypeById(string id)
        {
            // The list holds every row with this id, and is empty when there is none.
            IList<ClientTypeInfo> clienttypeinfos = new List<ClientTypeInfo>();

            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("id", id);

            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_ClientType+SQL_SELECT_ClientTypeById, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    ClientTypeInfo clienttypeinfo = new ClientTypeInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3));
                    clienttypeinfos.Add(clienttypeinfo);
                }
            }
            return clienttypeinfos;
        }

        /// <summary>
        /// Updates the type text and 序号 of the row whose id is clienttypeinfo.ID; cid is left as it
        /// was.
        /// </summary>
        public void ClientTypeUpdateById(ClientTypeInfo clienttypeinfo)
        {
            SqlParameter[] pram = new SqlParameter[3];
            pram[0] = new System.Data.SqlClient.SqlParameter("客户类型", clienttypeinfo.客户类型);
            pram[1] = new System.Data.SqlClient.SqlParameter("序号", clienttypeinfo.序号);
            pram[2] = new System.Data.SqlClient.SqlParameter("id", clienttypeinfo.ID);

            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_UPDATE_ClientType, pram);
        }


        /// <summary>
        ///  客户类型添加表
        /// </summary>
        /// <param name="clienttypeinfo"></param>
        public void ClientTypeAdd(ClientTypeInfo clienttypeinfo)
        {
            // No id is inserted, so the database assigns it; clienttypeinfo.ID is not updated
            // afterwards.
            SqlParameter[] pram = new SqlParameter[3];
            pram[0] = new System.Data.SqlClient.SqlParameter("客户类型", clienttypeinfo.客户类型);
            pram[1] = new System.Data.SqlClient.SqlParameter("序号", clienttypeinfo.序号);
            pram[2] = new System.Data.SqlClient.SqlParameter("cid", clienttypeinfo.CID);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_ADD_ClientType, pram);

        }


        /// <summary>
        ///  根据id删除相应的信息
        /// </summary>
        /// <param name="id"></param>
        public void ClientTypeDeleteById(string id)
        {
            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("id", id);

            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_DELETE_ClientTypeById, new SqlParameter[] { parameter });
        }
        #endregion
    }
}
