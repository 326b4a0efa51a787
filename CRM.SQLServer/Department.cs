/*
 * Stores company departments in 公司部门表, where each row names its parent through 上级部门, forming a
 * tree within one cid. Reads map rows into DepartmentInfo; most lookups start from a select
 * already filtered by cid and append " and ..." fragments. Deleting a department removes its whole
 * subtree: the given id and every descendant id are gathered into the listitems field, then each
 * is deleted with its own statement. The descendant search asks CRM.BLL.Department for children of
 * each node and recurses, so this class and that one call each other during a delete.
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
    public class Department : IDepartment
    {
        #region IDepartment 成员

        /// <summary>
        /// Unlike the other base queries here, this one already filters by cid, so every appended
        /// fragment narrows within a single cid.
        /// </summary>
        private const string SQL_SELECT_Department = "select * from 公司部门表 where cid=@cid ";
        /// <summary>
        /// The only query without a cid filter; it is used alone, never with a fragment.
        /// </summary>
        private const string SQL_SELECT_DepartmentAll = "select * from 公司部门表";
        private const string SQL_SELECT_DepartmentById = " and  id=@id ";
        private const string SQL_SELECT_DepartmentByFid = " and 上级部门=@上级部门";
        private const string SQL_UPDATE_Department = "update 公司部门表 set 部门名称=@部门名称,序号=@序号,上级部门=@上级部门 where id=@id";
        private const string SQL_ADD_Department = "insert into 公司部门表(cid,部门名称,序号,上级部门) values(@cid,@部门名称,@序号,@上级部门)";
        private const string SQL_DELETE_DepartmentById = "delete from 公司部门表 where id=@id";
        


        /// <summary>
        /// Returns every department of every cid, unordered.
        /// </summary>
        public IList<DepartmentInfo> GetDepartment()
        {
            IList<DepartmentInfo> departmentinfos = new List<DepartmentInfo>();
            
            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_DepartmentAll, null))
            {
                while (reader.Read())
                {
                    // Columns are read by position from select *: int, int, string, int, int; a
                    // NULL in any of them makes its Get call throw.
                    DepartmentInfo departmentinfo = new DepartmentInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3), reader.GetInt32(4));
                    departmentinfos.Add(departmentinfo);
                }
            }
            return departmentinfos;
        }


        /// <summary>
        /// 根据父部门得到下级部门
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="fid"></param>
        /// <returns></returns>
        public IList<DepartmentInfo> GetDepartmentByFid(string cid, string fid)
        {
            // Finds direct children only: rows of this cid whose 上级部门 equals fid, not deeper
            // descendants.
            IList<DepartmentInfo> departmentinfos = new List<DepartmentInfo>();

            SqlParameter[] pram = new SqlParameter[2];
            pram[0] = new System.Data.SqlClient.SqlParameter("上级部门", fid);
            pram[1] = new System.Data.SqlClient.SqlParameter("cid", cid); 
            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_Department + SQL_SELECT_DepartmentByFid,pram))
            {
                while (reader.Read())
                {
                    DepartmentInfo departmentinfo = new DepartmentInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3), reader.GetInt32(4));
                    departmentinfos.Add(departmentinfo);
                }
            }
            return departmentinfos;
        }


        /// <summary>
        /// 根据id得到
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IList<DepartmentInfo> GetDepartmentById(string cid, string id)
        {
            // Both cid and id must match, so an id from another cid gives an empty list.
            IList<DepartmentInfo> departmentinfos = new List<DepartmentInfo>();

            SqlParameter[] pram = new SqlParameter[2];
            pram[0] = new System.Data.SqlClient.SqlParameter("id", id);
            pram[1] = new System.Data.SqlClient.SqlParameter("cid", cid); 

            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_Department + SQL_SELECT_DepartmentById,pram))
            {
                while (reader.Read())
                {
                    DepartmentInfo departmentinfo = new DepartmentInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3), reader.GetInt32(4));
                    departmentinfos.Add(departmentinfo);
                }
            }
            return departmentinfos;
        }


        /// <summary>
        ///  得到该客户下的所有部门
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public IList<DepartmentInfo> GetDepartmentByCid(string cid)
        {
            // Uses the base query with no fragment appended, i.e. all departments of this cid.
            IList<DepartmentInfo> departmentinfos = new List<DepartmentInfo>();

            SqlParameter parameter = new System.Data.SqlClient.SqlParameter("cid", cid);

            using (SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.connstr, System.Data.CommandType.Text, SQL_SELECT_Department, new SqlParameter[] { parameter }))
            {
                while (reader.Read())
                {
                    DepartmentInfo departmentinfo = new DepartmentInfo(reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetInt32(3), reader.GetInt32(4));
                    departmentinfos.Add(departmentinfo);
                }
            }
            return departmentinfos;
        }

        /// <summary>
        /// Rewrites name, 序号 and parent, so setting 上级部门 moves the department and its whole subtree
        /// under a new parent; cid is not changed.
        /// </summary>
        public void DepartmentUpdateById(DepartmentInfo departmentinfo)
        {
            SqlParameter[] pram = new SqlParameter[4];
            pram[0] = new System.Data.SqlClient.SqlParameter("部门名称", departmentinfo.部门名称);
            pram[1] = new System.Data.SqlClient.SqlParameter("序号", departmentinfo.序号);
            pram[2] = new System.Data.SqlClient.SqlParameter("上级部门", departmentinfo.上级部门);
            pram[3] = new System.Data.SqlClient.SqlParameter("id", departmentinfo.ID);

            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_UPDATE_Department, pram);

        }


        /// <summary>
        /// The insert gives no id, so the database assigns one.
        /// </summary>
        public void DepartmentAdd(DepartmentInfo departmentinfo)
        {
            SqlParameter[] pram = new SqlParameter[4];
            pram[0] = new System.Data.SqlClient.SqlParameter("部门名称", departmentinfo.部门名称);
            pram[1] = new System.Data.SqlClient.SqlParameter("序号", departmentinfo.序号);
            pram[2] = new System.Data.SqlClient.SqlParameter("上级部门", departmentinfo.上级部门);
            pram[3] = new System.Data.SqlClient.SqlParameter("cid", departmentinfo.CID);
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_ADD_Department, pram);

        }


        /// <summary>
        /// 根据删除部门表中的部门及其子部门
        /// </summary>
        /// <param name="id"></param>
        public void DepartmentDeleteById(string cid, string id)
        {
            // The department itself goes in first, so it is deleted before its descendants.
            listitems.Add(new ListItem("", id));
            // Appends every descendant id depth first. Example: 5 with children 7 and 8, and 9
            // under 7, leaves the list as 5, 7, 9, 8, and rows are deleted in that order.
            this.GetChildsDepartmentById(cid, id);

            if (listitems.Count > 0)
            {
                for (int i = 0; i < listitems.Count; i++)
                {
                    // ListItem serves only as a holder for the id string in Value.
                    SqlParameter parameter = new System.Data.SqlClient.SqlParameter("id", listitems[i].Value);

                     SqlHelper.ExecuteNonQuery(SqlHelper.connstr, System.Data.CommandType.Text, SQL_DELETE_DepartmentById, new SqlParameter[] { parameter });
                }
            }
        }


        /// <summary>
        /// 根据父部门id 得到子部门id
        /// </summary>
        /// <param name="fid"></param>
        protected void GetChildsDepartmentById(string cid,string fid)
        {
            IList<CRM.Model.DepartmentInfo> departs;
            // Child rows come from CRM.BLL.Department, filtered by the same cid as the delete.
            CRM.BLL.Department dept = new CRM.BLL.Department();
            departs = dept.GetDepartmentByFid(cid,fid);
            for (int i = 0; i < departs.Count; i++)
            {
                ListItem nd = new ListItem();
                nd.Value = departs[i].ID.ToString();
                listitems.Add(nd);
                this.CreateNode(cid,departs[i].ID.ToString());
            }
        }
        /// <summary>
        /// Recursive step with the same body as GetChildsDepartmentById: each child id is added
        /// before its own children are searched, giving pre-order.
        /// </summary>
        protected void CreateNode(string cid,string fid)
        {
            IList<CRM.Model.DepartmentInfo> departs;
            CRM.BLL.Department dept = new CRM.BLL.Department();
            departs = dept.GetDepartmentByFid(cid,fid);
            for (int i = 0; i < departs.Count; i++)
            {

                ListItem nd = new ListItem();
                nd.Value = departs[i].ID.ToString();
                listitems.Add(nd);
                this.CreateNode(cid,departs[i].ID.ToString());
            }
        }
        /// <summary>
        /// Shared list of department ids to delete, filled by DepartmentDeleteById,
        /// GetChildsDepartmentById and CreateNode and read by the delete loop.
        /// </summary>
        IList<ListItem> listitems = new List<ListItem>();
        #endregion
    }
}
