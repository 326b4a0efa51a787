/*
 * Data access for 系统用户表 keyed by cid. Both reads map nineteen columns by position into
 * SystemUserInfo, and update and insert share one nineteen-entry parameter array built by
 * Parameters. The update matches its row on @cid, while the insert lists eighteen columns and no
 * cid, so a new user's cid comes from the database and is read back afterwards, as the tests do
 * through CID. Each call is one SqlHelper statement on SqlHelper.connstr.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CRM.IDAL;
using CRM.DBUtility;
using CRM.Model;

namespace CRM.SQLServer
{
    public class SystemUser : ISystemUser
    {
        #region SQL语句
        private const string SQL_SELECT_SystemUser = "select * from 系统用户表 where 1=1 ";
        private const string SQL_SELECT_SystemUserByCid = " and cid=@cid";
        /// <summary>
        /// Every value column is set at once, so the caller must pass a fully loaded
        /// SystemUserInfo; whatever a field holds is written.
        /// </summary>
        private const string SQL_UPDATE_SystemUser = "update 系统用户表 set 用户名=@用户名,密码=@密码,客户名称=@客户名称,客户电话=@客户电话,客户传真=@客户传真,主联系人=@主联系人,联系手机=@联系手机,详细地址=@详细地址,电子邮箱=@电子邮箱,客户类型=@客户类型,客户阶段=@客户阶段,客户状态=@客户状态,客户级别=@客户级别,备注=@备注,部门=@部门,职务=@职务,省份=@省份,地区=@地区 where cid=@cid";
        private const string SQL_ADD_SystemUser = "insert into 系统用户表(用户名,密码,客户名称,客户电话,客户传真,主联系人,联系手机,详细地址,电子邮箱,客户类型,客户阶段,客户状态,客户级别,备注,部门,职务,省份,地区) values(@用户名,@密码,@客户名称,@客户电话,@客户传真,@主联系人,@联系手机,@详细地址,@电子邮箱,@客户类型,@客户阶段,@客户状态,@客户级别,@备注,@部门,@职务,@省份,@地区)";
        private const string SQL_DELETE_SystemUserByCid = "delete from 系统用户表 where cid=@cid";
        #endregion

        #region 系统用户管理
        /// <summary>
        /// 获取所有系统用户
        /// </summary>
        public IList<SystemUserInfo> GetSystemUserByAll()
        {
            IList<SystemUserInfo> systemuserlist = new List<SystemUserInfo>();
            // The null literal becomes the params array itself, which PrepareCommand skips, so the
            // statement runs without parameters.
            using (SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_SystemUser, null))
            {
                while (sdr.Read())
                {
                    // The getters expect, in order, one int, nine strings, four ints, three
                    // strings and two ints. The test's values 1 to 4 land in positions 10 to 13,
                    // and 5 and 6 in positions 17 and 18. A NULL in any column throws.
                    SystemUserInfo systemuserinfo = new SystemUserInfo(sdr.GetInt32(0), sdr.GetString(1), sdr.GetString(2), sdr.GetString(3), sdr.GetString(4), sdr.GetString(5), sdr.GetString(6), sdr.GetString(7), sdr.GetString(8), sdr.GetString(9), sdr.GetInt32(10), sdr.GetInt32(11), sdr.GetInt32(12), sdr.GetInt32(13), sdr.GetString(14), sdr.GetString(15), sdr.GetString(16), sdr.GetInt32(17), sdr.GetInt32(18));
                    systemuserlist.Add(systemuserinfo);
                }
            }
            return systemuserlist;
        }

        /// <summary>
        /// 根据cid获取系统用户
        /// </summary>
        public IList<SystemUserInfo> GetSystemUserByCid(string cid)
        {
            IList<SystemUserInfo> systemuserlist = new List<SystemUserInfo>();
            SqlParameter param = new SqlParameter("cid", cid);
            // The single SqlParameter is wrapped into the params array by the compiler.
            using (SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_SystemUser + SQL_SELECT_SystemUserByCid, param))
            {
                while (sdr.Read())
                {
                    SystemUserInfo systemuserinfo = new SystemUserInfo(sdr.GetInt32(0), sdr.GetString(1), sdr.GetString(2), sdr.GetString(3), sdr.GetString(4), sdr.GetString(5), sdr.GetString(6), sdr.GetString(7), sdr.GetString(8), sdr.GetString(9), sdr.GetInt32(10), sdr.GetInt32(11), sdr.GetInt32(12), sdr.GetInt32(13), sdr.GetString(14), sdr.GetString(15), sdr.GetString(16), sdr.GetInt32(17), sdr.GetInt32(18));
                    systemuserlist.Add(systemuserinfo);
                }
            }
            return systemuserlist;
        }

        /// <summary>
        /// 根据cid修改系统用户
        /// </summary>
        public void SystemUserUpdateByCid(SystemUserInfo SystemUserinfo)
        {
            // The array includes cid, which the WHERE clause uses to pick the row to overwrite.
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_UPDATE_SystemUser, Parameters(SystemUserinfo));
        }

        /// <summary>
        /// 添加系统用户
        /// </summary>
        public void SystemUserAdd(SystemUserInfo SystemUserinfo)
        {
            // The same array carries cid, but the insert text names no @cid, so that value is not
            // stored.
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_SystemUser, Parameters(SystemUserinfo));
        }

        /// <summary>
        /// 根据cid删除系统用户
        /// </summary>
        public void SystemUserDeleteByCid(string cid)
        {
            SqlParameter param = new SqlParameter("cid", cid);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_SystemUserByCid, param);
        }

        /// <summary>
        /// 系统用户的各列参数
        /// </summary>
        private static SqlParameter[] Parameters(SystemUserInfo SystemUserinfo)
        {
            // Parameters bind by name, so their order here does not matter. Each name must match a
            // placeholder in the SQL text, and cid is needed only by the update.
            return new SqlParameter[] {
                new SqlParameter("用户名", SystemUserinfo.用户名),
                new SqlParameter("密码", SystemUserinfo.密码),
                new SqlParameter("客户名称", SystemUserinfo.客户名称),
                new SqlParameter("客户电话", SystemUserinfo.客户电话),
                new SqlParameter("客户传真", SystemUserinfo.客户传真),
                new SqlParameter("主联系人", SystemUserinfo.主联系人),
                new SqlParameter("联系手机", SystemUserinfo.联系手机),
                new SqlParameter("详细地址", SystemUserinfo.详细地址),
                new SqlParameter("电子邮箱", SystemUserinfo.电子邮箱),
                new SqlParameter("客户类型", SystemUserinfo.客户类型),
                new SqlParameter("客户阶段", SystemUserinfo.客户阶段),
                new SqlParameter("客户状态", SystemUserinfo.客户状态),
                new SqlParameter("客户级别", SystemUserinfo.客户级别),
                new SqlParameter("备注", SystemUserinfo.备注),
                new SqlParameter("部门", SystemUserinfo.部门),
                new SqlParameter("职务", SystemUserinfo.职务),
                new SqlParameter("省份", SystemUserinfo.省份),
                new SqlParameter("地区", SystemUserinfo.地区),
                new SqlParameter("cid", SystemUserinfo.CID)
            };
        }
        #endregion
    }
}
