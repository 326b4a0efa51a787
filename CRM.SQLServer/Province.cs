/*
 * Data access for 省份表 behind IProvince. Reads by cid, ordered by 序号, or by id map each row into a
 * ProvinceInfo. Update, insert and delete each run one parameterised statement through SqlHelper
 * on SqlHelper.connstr. The shared select ends in "where 1=1 " so that each read only appends its
 * " and ..." clause. The writes drop their row counts, so zero affected rows goes unnoticed.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DBUtility;
using System.Data.SqlClient;
using CRM.Model;


namespace CRM.SQLServer
{
	/// <summary>
	/// Province 的摘要说明。
	/// </summary>
    public class Province : IProvince
    {
        #region IProvince 成员
        private const string SQL_SELECT_Province = "select * from 省份表 where 1=1 ";
        private const string SQL_SELECT_ProvinceById = " and id=@id";
        /// <summary>
        /// Sorting by 序号 gives the configured display order; without it row order would be
        /// unspecified.
        /// </summary>
        private const string SQL_SELECT_ProvinceByCid = " and cid=@cid order by 序号 asc";
        private const string SQL_UPDATE_Province = "update 省份表 set 名称=@名称,序号=@序号 where id=@id";
        private const string SQL_ADD_Province = "insert into 省份表(cid,名称,序号) values(@cid,@名称,@序号)";
        private const string SQL_DELETE_ProvinceById = "delete from 省份表 where id=@id";



        public IList<ProvinceInfo> GetProvinceByCid(string cid)
        {
            IList<ProvinceInfo> provinceinfos = new List<ProvinceInfo>();

            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("cid", cid);

            // The using disposes the reader, and through CommandBehavior.CloseConnection that also
            // closes the connection SqlHelper opened.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_Province + SQL_SELECT_ProvinceByCid, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    // Four columns by position: int, int, string, int. The test builds
                    // ProvinceInfo(0, cid, "江苏", 1) in the same order, and select * ties this
                    // mapping to the table's column order.
                    ProvinceInfo provinceinfo = new ProvinceInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3));
                    provinceinfos.Add(provinceinfo);
                }
            }
            // A cid with no provinces gives an empty list.
            return provinceinfos;
        }


        /// <summary>
        ///  根据id得到信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IList<ProvinceInfo> GetProvinceById(string id)
        {
            IList<ProvinceInfo> provinceinfos = new List<ProvinceInfo>();

            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("id", id);

            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_Province + SQL_SELECT_ProvinceById, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    ProvinceInfo provinceinfo = new ProvinceInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3));
                    provinceinfos.Add(provinceinfo);
                }
            }
            return provinceinfos;
        }

        public void ProvinceUpdateById(ProvinceInfo Provinceinfo)
        {
            // Three parameters for @名称, @序号 and @id; cid is left out, so an update cannot move a
            // province to another cid.
            SqlParameter[] pram = new SqlParameter[3];
            pram[0] = new System.Data.SqlClient.SqlParameter("名称", Provinceinfo.名称);
            pram[1] = new System.Data.SqlClient.SqlParameter("序号", Provinceinfo.序号);
            pram[2] = new System.Data.SqlClient.SqlParameter("id", Provinceinfo.ID);

            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_UPDATE_Province, pram);
        }


        /// <summary>
        ///  省份添加表
        /// </summary>
        /// <param name="Provinceinfo"></param>
        public void ProvinceAdd(ProvinceInfo Provinceinfo)
        {
            // The id is not part of the insert, so Provinceinfo.ID is not written and the database
            // assigns the key.
            SqlParameter[] pram = new SqlParameter[3];
            pram[0] = new System.Data.SqlClient.SqlParameter("名称", Provinceinfo.名称);
            pram[1] = new System.Data.SqlClient.SqlParameter("序号", Provinceinfo.序号);
            pram[2] = new System.Data.SqlClient.SqlParameter("cid", Provinceinfo.CID);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_ADD_Province, pram);
        }


        /// <summary>
        ///  根据id删除相应的信息
        /// </summary>
        /// <param name="id"></param>
        public void ProvinceDeleteById(string id)
        {
            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("id", id);
            // Removes only the row with this id; an unknown id deletes nothing and raises no
            // error.
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_DELETE_ProvinceById, new SqlParameter[] { parameter });
        }
        #endregion
    }
}
