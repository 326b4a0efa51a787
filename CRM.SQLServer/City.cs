/*
 * Reads and writes rows of the 地区表 table through SqlHelper, with one command per method. The two
 * readers walk a SqlDataReader, map each row by position into a CityInfo and dispose the reader in
 * a finally block. The update, insert and delete methods send named parameters through
 * ExecuteNonQuery and return nothing. Every statement is a constant with parameters, so input
 * values never become part of the SQL text.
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
    public class City : ICity
    {
        private const String SQL_SELECT_CityByPrivince = "select * from 地区表 where 省份=@省份 order by 序号 asc";
        private const String SQL_SELECT_CityById = "select * from 地区表 where id=@id";
        private const String SQL_UPDATE_CityById = "update 地区表 set 省份=@省份,名称=@名称,序号=@序号 where id=@id";
        private const String SQL_DELETE_CityById = "delete from 地区表 where id=@id";
        private const String SQL_INSERT_City = "insert into 地区表(省份,名称,序号) values(@省份,@名称,@序号)";
        /// <summary>
        /// Returns every row whose id matches, as a list. No match gives an empty list rather than
        /// null.
        /// </summary>
        public IList<CityInfo> GetCityById(String id)
        {
            IList<CityInfo> list = new List<CityInfo>();
            SqlParameter parm = new SqlParameter("id", id);
            SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_CityById, parm);
            try
            {
                while (sdr.Read())
                {
                    // Columns are read by position from select *, so the table's first four
                    // columns must stay int, string, int, int. A NULL in any of them makes the
                    // typed Get call throw.
                    CityInfo cityinfo = new CityInfo(sdr.GetInt32(0), sdr.GetString(1), sdr.GetInt32(2), sdr.GetInt32(3));
                    list.Add(cityinfo);
                }
            }
            finally
            {
                // The reader is disposed even when mapping a row throws, and in that case the
                // partly built list is never returned.
                if (sdr != null)
                    sdr.Dispose();
            }
            return list;
        }
        /// <summary>
        /// Rows come back sorted by 序号 ascending. A province with no rows gives an empty list.
        /// </summary>
        public IList<CityInfo> GetCityByPrivince(String  省份)
        {
            IList<CityInfo> list = new List<CityInfo>();
            SqlParameter parm = new SqlParameter("省份", 省份);
            SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_CityByPrivince, parm);
            try
            {
                while (sdr.Read())
                {
                    CityInfo cityinfo = new CityInfo(sdr.GetInt32(0), sdr.GetString(1), sdr.GetInt32(2), sdr.GetInt32(3));
                    list.Add(cityinfo);
                }
            }
            finally
            {
                if (sdr != null)
                    sdr.Dispose();
            }
            return list;
        }
        public void CityUpdateById(CityInfo Cityinfo)
        {
            // Parameters are bound by name, so their order in this array need not follow the order
            // in the update text.
            SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("名称",Cityinfo.名称),
                new SqlParameter("序号",Cityinfo.序号),
                new SqlParameter("id",Cityinfo.ID),
                 new SqlParameter("省份",Cityinfo.省份)
            };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_UPDATE_CityById, parms);

        }
        public void CityAdd(CityInfo Cityinfo)
        {
            // No id is sent, so the insert leaves that column for the database to fill.
            SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("名称",Cityinfo.名称),
                new SqlParameter("序号",Cityinfo.序号),
                new SqlParameter("省份",Cityinfo.省份),
            };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_INSERT_City, parms);
        }

        public void CityDeleteById(string id)
        {
            // Deleting an id that has no row affects nothing and raises no error here.
            SqlParameter param = new SqlParameter("id", id);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_CityById, param);
        }
    }
}
