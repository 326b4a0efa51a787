/*
 * Contract for roles, shaped like departments: reads by cid and id, by cid and fid, by cid, or
 * across all; delete takes a cid and an id.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 员工角色信息操作接口
    /// </summary>
    public interface IRole
    {
        IList<RoleInfo> GetRoleById(string cid, string id);
        IList<RoleInfo> GetRoleByFid(string cid, string fid);
        IList<RoleInfo> GetRoleByCid(string cid);
        IList<RoleInfo> GetRole();
        void RoleUpdateById(RoleInfo roleinfo);
        void RoleAdd(RoleInfo roleinfo);
        void RoleDeleteById(string cid, string id);
    }
}
