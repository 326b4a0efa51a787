/*
 * Reads and writes rows of the 客户商品表 table through SqlHelper and maps each row to a
 * ClientGoodsInfo. The by-cid and by-id lookups build their query by appending a filter suffix to
 * one shared SELECT and reading the columns by position. Update, add and delete each send one
 * parameterised statement and return nothing. No state is held between calls.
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
    public class ClientGoods:IClientGoods
    {
        /// <summary>
        /// The 1=1 base lets each filter constant start with " and " and be concatenated as is.
        /// </summary>
        private const string SQL_SELECT_ClientGoods = "select * from 客户商品表 where 1=1 ";
        private const string SQL_SELECT_ClientGoodsById = " and id=@id";
        private const string SQL_SELECT_ClientGoodsByCid = " and cid=@cid";
        private const string SQL_UPDATE_ClientGoods = "update 客户商品表 set 商品名称=@商品名称,商品价格=@商品价格,商品数量=@商品数量,序号=@序号 where id=@id";
        private const string SQL_ADD_ClientGoods = "insert into 客户商品表(cid,商品名称,商品价格,商品数量,序号) values(@cid,@商品名称,@商品价格,@商品数量,@序号)";
        private const string SQL_DELETE_ClientGoodsById = "delete from 客户商品表 where id=@id";

        #region IClientGoods 成员
        public IList<ClientGoodsInfo> GetClientGoodsByCid(string cid)
        {
            IList<ClientGoodsInfo> ClientGoodslist = new List<ClientGoodsInfo>();
            SqlParameter parameter = new SqlParameter("cid", cid);
            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientGoods + SQL_SELECT_ClientGoodsByCid, parameter))
            {
                while (reader.Read())
                {
                    // Relies on the table's column order: ordinal 2 must be a string and ordinals
                    // 0, 1, 3, 4 and 5 integers, passed to the constructor in that order. A NULL
                    // in any of these columns makes the typed getter throw.
                    ClientGoodsInfo clientGoodsinfo = new ClientGoodsInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3),reader.GetInt32(4), reader.GetInt32(5));
                    ClientGoodslist.Add(clientGoodsinfo);
                }
            }
            return ClientGoodslist;
        }

        /// <summary>
        /// Returns a list to match the cid lookup; with a unique id it holds at most one item, and
        /// it is empty, not null, when nothing matches.
        /// </summary>
        public IList<ClientGoodsInfo> GetClientGoodsById(string id)
        {
            IList<ClientGoodsInfo> ClientGoodslist = new List<ClientGoodsInfo>();
            SqlParameter parameter = new SqlParameter("id", id);
            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientGoods + SQL_SELECT_ClientGoodsById, parameter))
            {
                while (reader.Read())
                {
                    ClientGoodsInfo clientGoodsinfo = new ClientGoodsInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3), reader.GetInt32(4), reader.GetInt32(5));
                    ClientGoodslist.Add(clientGoodsinfo);
                }
            }
            return ClientGoodslist;
        }

        public void ClientGoodsUpdateById(ClientGoodsInfo clientGoodsinfo)
        {
            // Parameters bind by name, so this array order (商品数量 before 商品价格) need not follow the
            // order in the SQL text.
            SqlParameter[] parameter = new SqlParameter[] { 
                new SqlParameter("商品名称",clientGoodsinfo.商品名称),
                new SqlParameter("商品数量",clientGoodsinfo.商品数量),
                new SqlParameter("商品价格",clientGoodsinfo.商品价格),
                new SqlParameter("序号",clientGoodsinfo.序号),
                new SqlParameter("id",clientGoodsinfo.ID)
            };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_UPDATE_ClientGoods, parameter);
        }

        /// <summary>
        /// cid is written only here; the update never changes it. The insert gives no id, so the
        /// database assigns it.
        /// </summary>
        public void ClientGoodsAdd(ClientGoodsInfo clientGoodsinfo)
        {
            SqlParameter[] parameter = new SqlParameter[] { 
                new SqlParameter("商品名称",clientGoodsinfo.商品名称),
                new SqlParameter("商品数量",clientGoodsinfo.商品数量),
                new SqlParameter("商品价格",clientGoodsinfo.商品价格),
                new SqlParameter("序号",clientGoodsinfo.序号),
                new SqlParameter("cid",clientGoodsinfo.CID)
            };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_ClientGoods, parameter);
        }

        public void ClientGoodsDeleteById(string id)
        {
            SqlParameter parameter = new SqlParameter("id", id);
            // The row count is ignored, so an unknown id gives no error.
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_ClientGoodsById, parameter);
        }
        #endregion
    }
}
