/*
 * Forwards role reads and edits to an IRole from DataAccess.CreateRole in the same shape as
 * Department. Lookups by id or fid, and the delete, also take cid, and GetRole takes none.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class Role
    {
        private static readonly IRole dal = DataAccess.CreateRole();

        public IList<RoleInfo> GetRoleById(string cid, string id)
        {
            return dal.GetRoleById(cid, id);
        }

        public IList<RoleInfo> GetRoleByFid(string cid, string fid)
        {
            return dal.GetRoleByFid(cid, fid);
        }

        public IList<RoleInfo> GetRoleByCid(string cid)
        {
            return dal.GetRoleByCid(cid);
        }

        /// <summary>
        /// No key is passed, so any scoping of this list happens in the data layer.
        /// </summary>
        public IList<RoleInfo> GetRole()
        {
            return dal.GetRole();
        }



        public void RoleUpdateById(RoleInfo roleinfo)
        {
            dal.RoleUpdateById(roleinfo);
        }

        public void RoleAdd(RoleInfo roleinfo)
        {
            dal.RoleAdd(roleinfo);
        }

        /// <summary>
        /// Requires both cid and id, forwarded in that order.
        /// </summary>
        public void RoleDeleteById(string cid, string id)
        {
            dal.RoleDeleteById(cid, id);
        }
    }
}
