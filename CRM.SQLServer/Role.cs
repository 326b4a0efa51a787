/*
 * Reads and writes rows of 员工角色表, where each role carries a cid and points to its parent through
 * 上级角色. The filtered readers append a fragment to a cid-restricted base query, map each row by
 * position into a RoleInfo, and dispose the reader in a finally block. Deletion removes a whole
 * subtree. RoleDeleteById seeds the shared listitems field with the starting id, then
 * GetChildsRoleById and CreateNode walk downward through CRM.BLL.Role.GetRoleByFid, collecting
 * descendant ids. Finally, each collected id is deleted with its own statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CRM.IDAL;
using CRM.Model;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using CRM.DBUtility;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace CRM.SQLServer
{
    public class Role : IRole
    {
        /// <summary>
        /// The fragments below start with " and", so they fit only after this text, which already
        /// has a where clause. SQL_SELECT_RoleAll has none and takes no fragment.
        /// </summary>
        private const String SQL_SELECT_Role = "select * from 员工角色表 where cid=@cid ";
        private const String SQL_SELECT_RoleAll = "select * from 员工角色表";
        private const String SQL_SELECT_RoleById = " and  id=@id ";
        private const String SQL_SELECT_RoleByFid = " and 上级角色=@上级角色";
        private const String SQL_UPDATE_Role = "update 员工角色表 set 角色名称=@角色名称,序号=@序号,上级角色=@上级角色 where id=@id";
        private const String SQL_ADD_Role = "insert into 员工角色表(cid,角色名称,序号,上级角色) values(@cid,@角色名称,@序号,@上级角色)";
        private const String SQL_DELETE_RoleById = "delete from 员工角色表 where id=@id";
        /// <summary>
        /// Reads every role of every cid, with no filter and no parameters.
        /// </summary>
        public IList<RoleInfo> GetRole()
        {
            IList<RoleInfo> ilist = new List<RoleInfo>();
            SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_RoleAll);
            try
            {
                while (sdr.Read())
                {
                    // Positions 0 to 4 must be int, int, string, int, int for the constructor. A
                    // NULL in any of them throws.
                    RoleInfo Roleinfo = new RoleInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetString(2), sdr.GetInt32(3), sdr.GetInt32(4));
                    ilist.Add(Roleinfo);
                }
            }
            finally
            {
                if (sdr != null)
                    sdr.Dispose();
            }
            return ilist;
        }
        /// <summary>
        /// Returns only the direct children of role fid within cid, meaning rows whose 上级角色 equals
        /// fid. Grandchildren are not included.
        /// </summary>
        public IList<RoleInfo> GetRoleByFid(String cid,String fid)
        {
            IList<RoleInfo> ilist = new List<RoleInfo>();
            SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("上级角色",fid) ,
                new SqlParameter("cid",cid)      
            };
            SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_Role + SQL_SELECT_RoleByFid, parms);
            try
            {
                while (sdr.Read())
                {
                    RoleInfo Roleinfo = new RoleInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetString(2), sdr.GetInt32(3), sdr.GetInt32(4));
                    ilist.Add(Roleinfo);
                }
            }
            finally
            {
                if (sdr != null)
                    sdr.Dispose();
            }
            return ilist;
        }
        /// <summary>
        /// Matches both id and cid, so an id that belongs to another cid gives an empty list.
        /// </summary>
        public IList<RoleInfo> GetRoleById(String cid, String id)
        {
            IList<RoleInfo> ilist = new List<RoleInfo>();
            SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("id",id),
                new SqlParameter("cid",cid)      
            };
            SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_Role + SQL_SELECT_RoleById, parms);
            try
            {
                while (sdr.Read())
                {
                    RoleInfo Roleinfo = new RoleInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetString(2), sdr.GetInt32(3), sdr.GetInt32(4));
                    ilist.Add(Roleinfo);
                }
            }
            finally
            {
                if (sdr != null)
                    sdr.Dispose();
            }
            return ilist;
        }
        /// <summary>
        /// Returns all roles of one cid, with no order by, so rows come in the database's order.
        /// </summary>
        public IList<RoleInfo> GetRoleByCid(String cid)
        {
            IList<RoleInfo> ilist = new List<RoleInfo>();
            SqlParameter param = new SqlParameter("cid", cid);
            SqlDataReader sdr = SqlHelper.ExecuteReader(SqlHelper.connstr, CommandType.Text, SQL_SELECT_Role, param);
            try
            {
                while (sdr.Read())
                {
                    RoleInfo Roleinfo = new RoleInfo(sdr.GetInt32(0), sdr.GetInt32(1), sdr.GetString(2), sdr.GetInt32(3), sdr.GetInt32(4));
                    ilist.Add(Roleinfo);
                }
            }
            finally
            {
                if (sdr != null)
                    sdr.Dispose();
            }
            return ilist;
        }

        /// <summary>
        /// cid is not part of the update, so a role always stays under its cid. Changing 上级角色 moves
        /// the role, and its whole subtree, under a new parent.
        /// </summary>
        public void RoleUpdateById(RoleInfo Roleinfo)
        {
            SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("角色名称",Roleinfo.角色名称),
                new SqlParameter("序号",Roleinfo.序号),
                new SqlParameter("上级角色",Roleinfo.上级角色),
                new SqlParameter("id",Roleinfo.ID)
            };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_UPDATE_Role, parms);
        }
        /// <summary>
        /// The id is not sent, so the database fills it. 上级角色 links the new role to its parent.
        /// </summary>
        public void RoleAdd(RoleInfo Roleinfo)
        {
            SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("角色名称",Roleinfo.角色名称),
                new SqlParameter("序号",Roleinfo.序号),
                new SqlParameter("上级角色",Roleinfo.上级角色),
                 new SqlParameter("cid",Roleinfo.CID)
            };
            SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_ADD_Role, parms);
        }
        /// <summary>
        /// Holds the ids to delete as ListItem values. RoleDeleteById and both walk methods fill it
        /// through this one instance.
        /// </summary>
        private IList<ListItem> listitems = new List<ListItem>();

        /// <summary>
        /// Example: role 5 has children 7 and 8, and 7 has child 9. The walk fills listitems as 5,
        /// 7, 9, 8, and the loop deletes them in that order, one ExecuteNonQuery per id. The
        /// starting id is deleted by id alone, while descendants are found only within cid.
        /// </summary>
        public void RoleDeleteById(string cid,string id)
        {
            listitems.Add(new ListItem("", id));
             GetChildsRoleById(cid, id);
                // Nothing is added to listitems inside this loop, so it deletes exactly the ids
                // collected before it started.
                for (int i = 0; i < listitems.Count; i++)
                {
                    SqlParameter param = new SqlParameter("id", listitems[i].Value);
                    SqlHelper.ExecuteNonQuery(SqlHelper.connstr, CommandType.Text, SQL_DELETE_RoleById, param);
                }
        }
        /// <summary>
        /// Adds each direct child's id before descending into it, so every parent comes before its
        /// own descendants in listitems.
        /// </summary>
        protected void GetChildsRoleById(string cid,string fid)
        {
            IList<RoleInfo> data;
            // Children are fetched through CRM.BLL.Role rather than this class's own GetRoleByFid,
            // with a new instance created at each level of the walk.
            CRM.BLL.Role bll = new CRM.BLL.Role();
            data = bll.GetRoleByFid(cid,fid);
            for (int i = 0; i < data.Count; i++)
            {
                ListItem li = new ListItem();
                li.Value = data[i].ID.ToString();
                listitems.Add(li);
                CreateNode(cid, data[i].ID.ToString());
            }
        }
        /// <summary>
        /// Same body as GetChildsRoleById, calling itself for each child, so the walk goes depth
        /// first to any depth. It stops only at roles with no children, so the 上级角色 links must not
        /// form a cycle.
        /// </summary>
        protected void CreateNode(string cid,string fid)
        {
            IList<RoleInfo> data;
            CRM.BLL.Role bll = new CRM.BLL.Role();
            data = bll.GetRoleByFid(cid,fid);
            for (int i = 0; i < data.Count; i++)
            {
                ListItem li = new ListItem();
                li.Value = data[i].ID.ToString();
                listitems.Add(li);
                // Recursing right after adding a child keeps that child's whole subtree together
                // in listitems, ahead of its next sibling.
                CreateNode(cid, data[i].ID.ToString());
            }
        }
    }
}
