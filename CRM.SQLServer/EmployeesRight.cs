/*
 * Maps rows of 员工权限表 to EmployeesRightInfo objects and back through SqlHelper on the shared
 * SqlHelper.connstr. The two reads append an and-clause to a where 1=1 base select, bind one named
 * parameter and copy each row by column position into a new list, which is empty when nothing
 * matches. Add, update and delete each run one parameterised statement and return nothing.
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
   public  class EmployeesRight:IEmployeesRight
    {
        #region SQL语句
        //查询
        const string SQL_SELECT_EmployeesRight = "select * from 员工权限表 where 1=1 ";
        /// <summary>
        /// Each fragment begins with and so it can follow the base select's where 1=1 directly.
        /// </summary>
        const string SQL_SELECT_EmployeesRightById = " and id=@id";
        const string SQL_SELECT_EmployeesRightByCid = " and cid=@cid";
        //修改
        const string SQL_UPDATE_EmployeesRight = "update 员工权限表 set 权限组名称=@权限组名称,权限=@权限,序号=@序号,部门权限=@部门权限,员工权限=@员工权限 where id=@id";
        //添加
        const string SQL_ADD_EmployeesRight = "insert into 员工权限表(cid,权限组名称,权限,序号,部门权限,员工权限) values(@cid,@权限组名称,@权限,@序号,@部门权限,@员工权限)";
        //删除
        const string SQL_DELETE_EmployeesRightById = "delete from 员工权限表 where id=@id";

        #endregion
        #region 查询
        public IList<EmployeesRightInfo> GetEmployeesRightByCid(string cid)
        {
            IList<EmployeesRightInfo> EmployeesRightinfolist = new List<EmployeesRightInfo>();
            SqlParameter sp = new SqlParameter("cid", cid);
            // Seven columns are read by position as int, int, string, string, int, string, string;
            // the table's column order must match the constructor's, and a NULL in any of them,
            // the string columns included, makes the typed getter throw.
            using (SqlDataReader DR = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_EmployeesRight + SQL_SELECT_EmployeesRightByCid, sp))
            {
                while (DR.Read())
                {
                    EmployeesRightInfo EmployeesRightinfo = new EmployeesRightInfo(
                        DR.GetInt32(0),
                        DR.GetInt32(1),
                       DR.GetString(2),
                       DR.GetString(3),
                       DR.GetInt32(4),
                       DR.GetString(5),
                       DR.GetString(6)
                       );
                    EmployeesRightinfolist.Add(EmployeesRightinfo);
                }
            }
            return EmployeesRightinfolist;
        }

        /// <summary>
        /// Returns a list even for an id lookup; it is empty when no row has this id.
        /// </summary>
        public IList<EmployeesRightInfo> GetEmployeesRightById(string id)
        {
            IList<EmployeesRightInfo> EmployeesRightinfolist = new List<EmployeesRightInfo>();
            SqlParameter sp = new SqlParameter("id", id);
            using (SqlDataReader DR = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_EmployeesRight + SQL_SELECT_EmployeesRightById, sp))
            {
                while (DR.Read())
                {
                    EmployeesRightInfo EmployeesRightinfo = new EmployeesRightInfo(
                        DR.GetInt32(0),
                        DR.GetInt32(1),
                       DR.GetString(2),
                       DR.GetString(3),
                       DR.GetInt32(4),
                       DR.GetString(5),
                       DR.GetString(6)
                       );
                    EmployeesRightinfolist.Add(EmployeesRightinfo);
                }
            }
            return EmployeesRightinfolist;
        }
        #endregion
        #region 修改
        /// <summary>
        /// Rewrites every column except id and cid, namely 权限组名称, 权限, 序号, 部门权限 and 员工权限, for the
        /// row chosen by the model's ID.
        /// </summary>
        public void EmployeesRightUpdateById(EmployeesRightInfo EmployeesRightinfo)
        {
            // The array order differs from the placeholders' order in the SQL; binding is by
            // parameter name, so the order here does not matter.
            SqlParameter[] sp ={
                                   new SqlParameter("权限组名称",EmployeesRightinfo.权限组名称),
                                   new SqlParameter("序号",EmployeesRightinfo.序号),
                                   new SqlParameter("id",EmployeesRightinfo.ID),
                                   new SqlParameter("权限", EmployeesRightinfo.权限),
                                                   new SqlParameter("部门权限", EmployeesRightinfo.部门权限),
                                                   new SqlParameter("员工权限", EmployeesRightinfo.员工权限)
                               };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_UPDATE_EmployeesRight, sp);

        }
        #endregion
        #region 添加
        /// <summary>
        /// cid comes from the model while id is absent from the insert's column list, so the table
        /// supplies it.
        /// </summary>
        public void EmployeesRightAdd(EmployeesRightInfo EmployeesRightinfo)
        {
            SqlParameter[] sp = {
                                   new SqlParameter("权限组名称",EmployeesRightinfo.权限组名称),
                                   new SqlParameter("序号",EmployeesRightinfo.序号),
                                   new SqlParameter("cid",EmployeesRightinfo.CID),
                                   new SqlParameter("权限", EmployeesRightinfo.权限),
                                                   new SqlParameter("部门权限", EmployeesRightinfo.部门权限),
                                                   new SqlParameter("员工权限", EmployeesRightinfo.员工权限)
                               };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_EmployeesRight, sp);
        }
        #endregion
        #region 删除
        /// <summary>
        /// Deletes by id only; unlike the reads there is no cid condition, so any row with that id
        /// is removed.
        /// </summary>
        public void EmployeesRightDeleteById(string id)
        {
            SqlParameter sp = new SqlParameter("id", id);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_EmployeesRightById, sp);
        }
        #endregion 
    }
}
