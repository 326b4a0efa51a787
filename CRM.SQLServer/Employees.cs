/*
 * Stores staff rows of 员工表, keyed by eid and grouped by cid and 部门, mapping each row read into an
 * EmployeesInfo. Lookups append one or two " and ..." fragments to a base select ending in "where
 * 1=1 ", so filters can be combined. Update and insert pass the ten editable fields as named
 * parameters; the class keeps no state between calls.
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
    public class Employees : IEmployees
    {
        #region IEmployees 成员

        private const string SQL_SELECT_Employees = "select * from 员工表 where 1=1 ";
        private const string SQL_SELECT_EmployeesByCid = " and cid=@cid";
        /// <summary>
        /// Employees are keyed by eid, not id, in this table.
        /// </summary>
        private const string SQL_SELECT_EmployeesById = " and eid=@eid";
        private const string SQL_SELECT_EmployeesByDepartID = " and 部门=@部门";
        /// <summary>
        /// Every field except cid is rewritten, so callers must pass the full current record,
        /// password included; any field left unset in employeesinfo overwrites the stored value.
        /// </summary>
        private const string SQL_UPDATE_Employees = "update 员工表 set 登录名=@登录名,姓名=@姓名,密码=@密码,部门=@部门,角色=@角色,手机=@手机,住宅电话=@住宅电话,所属权限组=@所属权限组,用户状态=@用户状态,备注=@备注 where eid=@eid";
        private const string SQL_ADD_Employees = "insert into 员工表(cid,登录名,姓名,密码,部门,角色,手机,住宅电话,所属权限组,用户状态,备注) values(@cid,@登录名,@姓名,@密码,@部门,@角色,@手机,@住宅电话,@所属权限组,@用户状态,@备注)";
        private const string SQL_DELETE_EmployeesById = "delete from 员工表 where eid=@eid";



        /// <summary>
        /// 根据cid查询该客户下的所有的员工
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public IList<EmployeesInfo> GetEmployeesByCid(string cid)
        {
            IList<EmployeesInfo> employeeinfos = new List<EmployeesInfo>();

            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("cid", cid);

            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_Employees + SQL_SELECT_EmployeesByCid, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    // Thirteen columns are read by position from select *, so the table order must
                    // stay int, int, string, string, string, int, int, string, string, int, int,
                    // string, int; a NULL in any of them makes its Get call throw.
                    EmployeesInfo employeeinfo = new EmployeesInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetString(3), reader.GetString(4), reader.GetInt32(5), reader.GetInt32(6), reader.GetString(7), reader.GetString(8), reader.GetInt32(9), reader.GetInt32(10), reader.GetString(11), reader.GetInt32(12));
                    employeeinfos.Add(employeeinfo);
                }
            }
            return employeeinfos;

            
        }


        /// <summary>
        /// 根据id拿到相应的员工
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IList<EmployeesInfo> GetEmployeesById(string id)
        {
            IList<EmployeesInfo> employeeinfos = new List<EmployeesInfo>();

            // The parameter is named eid to match the fragment, though the method argument is
            // called id.
            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("eid", id);

           
            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_Employees + SQL_SELECT_EmployeesById, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    EmployeesInfo employeeinfo = new EmployeesInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetString(3), reader.GetString(4), reader.GetInt32(5), reader.GetInt32(6), reader.GetString(7), reader.GetString(8), reader.GetInt32(9), reader.GetInt32(10), reader.GetString(11), reader.GetInt32(12));
                    employeeinfos.Add(employeeinfo);
                }
            }
            return employeeinfos;
        }


        /// <summary>
        /// 根据员工部门信息得到员工信息
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="departID"></param>
        /// <returns></returns>
        public IList<EmployeesInfo> GetEmployeesByDepatID(string cid, string departID)
        {
            IList<EmployeesInfo> employeeinfos = new List<EmployeesInfo>();

            SqlParameter[] pram = new SqlParameter[2];
            pram[0] = new System.Data.SqlClient.SqlParameter("cid", cid);
            pram[1] = new System.Data.SqlClient.SqlParameter("部门", departID);
            // Both fragments are appended, so a row must match cid and department; the same
            // department id under another cid is excluded.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_Employees + SQL_SELECT_EmployeesByCid+SQL_SELECT_EmployeesByDepartID, pram))
            {
                while (reader.Read())
                {
                    EmployeesInfo employeeinfo = new EmployeesInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetString(3), reader.GetString(4), reader.GetInt32(5), reader.GetInt32(6), reader.GetString(7), reader.GetString(8), reader.GetInt32(9), reader.GetInt32(10), reader.GetString(11), reader.GetInt32(12));
                    employeeinfos.Add(employeeinfo);
                }
            }
            return employeeinfos;
        }


        public void EmployeesUpdateById(EmployeesInfo employeesinfo)
        {
            // The parameter order does not follow the SET list; each value is tied to SQL by its @
            // name.
            SqlParameter[] pram = new SqlParameter[11];
            pram[0] = new System.Data.SqlClient.SqlParameter("登录名", employeesinfo.登录名);
            pram[1] = new System.Data.SqlClient.SqlParameter("姓名", employeesinfo.姓名);
            pram[2] = new System.Data.SqlClient.SqlParameter("密码", employeesinfo.密码);
            pram[3] = new System.Data.SqlClient.SqlParameter("部门", employeesinfo.部门);
            pram[4] = new System.Data.SqlClient.SqlParameter("角色", employeesinfo.角色);
            pram[5] = new System.Data.SqlClient.SqlParameter("手机", employeesinfo.手机);
            pram[6] = new System.Data.SqlClient.SqlParameter("住宅电话", employeesinfo.住宅电话);
            pram[7] = new System.Data.SqlClient.SqlParameter("所属权限组", employeesinfo.所属权限组);
            pram[8] = new System.Data.SqlClient.SqlParameter("用户状态", employeesinfo.用户状态);
            pram[9] = new System.Data.SqlClient.SqlParameter("备注", employeesinfo.备注);
            pram[10] = new System.Data.SqlClient.SqlParameter("eid", employeesinfo.EID);

            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_UPDATE_Employees, pram);

        }


        public void EmployeesAdd(EmployeesInfo employeesinfo)
        {
            // Array order here differs from the insert's column list (登录名 comes last); values are
            // bound by name. No eid is supplied, so the database assigns it.
            SqlParameter[] pram = new SqlParameter[11];
            pram[0] = new System.Data.SqlClient.SqlParameter("cid", employeesinfo.CID);
            pram[1] = new System.Data.SqlClient.SqlParameter("姓名", employeesinfo.姓名);
            pram[2] = new System.Data.SqlClient.SqlParameter("密码", employeesinfo.密码);
            pram[3] = new System.Data.SqlClient.SqlParameter("部门", employeesinfo.部门);
            pram[4] = new System.Data.SqlClient.SqlParameter("角色", employeesinfo.角色);
            pram[5] = new System.Data.SqlClient.SqlParameter("手机", employeesinfo.手机);
            pram[6] = new System.Data.SqlClient.SqlParameter("住宅电话", employeesinfo.住宅电话);
            pram[7] = new System.Data.SqlClient.SqlParameter("所属权限组", employeesinfo.所属权限组);
            pram[8] = new System.Data.SqlClient.SqlParameter("用户状态", employeesinfo.用户状态);
            pram[9] = new System.Data.SqlClient.SqlParameter("备注", employeesinfo.备注);
            pram[10] = new System.Data.SqlClient.SqlParameter("登录名", employeesinfo.登录名);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_ADD_Employees, pram);

        }


        public void EmployeesDeleteById(string id)
        {
            // Deletes the row whose eid equals id; other tables are not touched.
            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("eid", id);

            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_DELETE_EmployeesById, new SqlParameter[] { parameter });
        }
        #endregion
    }

}
