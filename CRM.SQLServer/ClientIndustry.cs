/*
 * Reads and writes rows of the 客户行业 (customer industry) table, which belongs to a company through
 * cid, and converts them into ClientIndustryInfo objects. The two readers share one base SELECT
 * plus a filter fragment, and map columns 0 to 3 by position as int, int, string, int. Update,
 * insert and delete each bind named parameters and run one statement through SqlHelper.
 */
using CRM.DBUtility;
using CRM.IDAL;
using CRM.Model;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;

namespace CRM.SQLServer
{
    public class ClientIndustry : IClientIndustry
    {
        #region SQL语句

        /// <summary>
        /// The always-true "1=1" lets either filter fragment be appended with " and".
        /// </summary>
        private const string SQL_SELECT_ClientIndustry = "select * from 客户行业表 where 1=1 ";
        private const string SQL_SELECT_ClientIndustryById = " and id=@id";
        private const string SQL_SELECT_ClientIndustryByCid = " and cid=@cid";

        /// <summary>
        /// Changes only the name and 序号, leaving cid unchanged, so a row cannot move to another
        /// company through this method.
        /// </summary>
        private const string SQL_UPDATE_ClientIndustry = "update 客户行业表 set 客户行业=@客户行业,序号=@序号 where id=@id";
        /// <summary>
        /// No id is supplied, so the database assigns it.
        /// </summary>
        private const string SQL_ADD_ClientIndustry = "insert into 客户行业表(cid,客户行业,序号) values(@cid,@客户行业,@序号)";
        private const string SQL_DELETE_ClientIndustryById = "delete from 客户行业表 where id=@id";

        #endregion

        #region 根据cid获得客户行业表信息
        /// <summary>
        /// 根据cid获得客户行业表信息
        /// </summary>
        /// <param name="cid">公司ID</param>
        public IList<ClientIndustryInfo> GetClientIndustryByCid(string cid)
        {
            IList<ClientIndustryInfo> clientIndustry = new List<ClientIndustryInfo>();

            SqlParameter para = new SqlParameter("cid", cid);
            // No ORDER BY is appended, so the row order, including by 序号, depends on SQL Server.
            // The list is empty if the company has none.
            using (SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientIndustry + SQL_SELECT_ClientIndustryByCid, para))
            {
                while (sdr.Read())
                {
                    // The column order must be id, cid, industry name, 序号 as the constructor
                    // expects. A NULL in any column makes the typed getter throw.
                    ClientIndustryInfo clientIndustryinfo = new ClientIndustryInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetString(2), sdr.GetInt32(3));
                    clientIndustry.Add(clientIndustryinfo);
                }
            }

            return clientIndustry;
        }
        #endregion

        #region 根据ID获得客户行业表信息
        /// <summary>
        /// 根据ID获得客户行业表信息
        /// </summary>
        /// <param name="id">ID</param>
        public IList<ClientIndustryInfo> GetClientIndustryById(string id)
        {
            IList<ClientIndustryInfo> clientIndustry = new List<ClientIndustryInfo>();

            SqlParameter para = new SqlParameter("id", id);
            // Filters on id alone, without cid, and returns a list that is empty or holds the
            // single matching row.
            using (SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_ClientIndustry + SQL_SELECT_ClientIndustryById, para))
            {
                while (sdr.Read())
                {
                    ClientIndustryInfo clientIndustryinfo = new ClientIndustryInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetString(2), sdr.GetInt32(3));
                    clientIndustry.Add(clientIndustryinfo);
                }
            }

            return clientIndustry;
        }
        #endregion

        #region 根据Id修改到客户行业表信息
        /// <summary>
        /// 根据Id修改到客户行业表信息
        /// </summary>
        /// <param name="clientIndustryinfo">clientIndustryInfo实体</param>
        public void ClientIndustryUpdateById(ClientIndustryInfo clientIndustryinfo)
        {
            // Only three of the entity's fields are used: the name, 序号 and ID.
            SqlParameter[] paras = new SqlParameter[3]{
                new SqlParameter("客户行业",clientIndustryinfo.客户行业),
                new SqlParameter("序号",clientIndustryinfo.序号),
                new SqlParameter("id",clientIndustryinfo.ID)
            };

            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_UPDATE_ClientIndustry, paras);
        }
        #endregion

        #region 添加客户行业表信息
        /// <summary>
        /// 添加客户行业表信息
        /// </summary>
        /// <param name="clientIndustryinfo">clientIndustryInfo实体</param>
        public void ClientIndustryAdd(ClientIndustryInfo clientIndustryinfo)
        {
            // Uses the entity's CID in place of ID, since the new row's id is not known yet.
            SqlParameter[] paras = new SqlParameter[3]{
                new SqlParameter("客户行业",clientIndustryinfo.客户行业),
                new SqlParameter("序号",clientIndustryinfo.序号),
                new SqlParameter("cid",clientIndustryinfo.CID)
            };

            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_ClientIndustry, paras);
        }
        #endregion

        #region 根据id删除客户行业表的一条信息
        /// <summary>
        /// 根据id删除客户行业表的一条信息
        /// </summary>
        /// <param name="id">id</param>
        public void ClientIndustryDeleteById(string id)
        {
            SqlParameter para = new SqlParameter("id", id);
            // Deletes only the row with that id. A missing id simply affects no rows.
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_ClientIndustryById, para);
        }
        #endregion
    }
}
