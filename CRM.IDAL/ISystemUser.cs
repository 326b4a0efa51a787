/*
 * Contract for system users keyed by cid: read all or by cid, update and delete by cid, and add a
 * new user.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 系统用户信息操作接口
    /// </summary>
    public interface ISystemUser
    {
        IList<SystemUserInfo> GetSystemUserByAll();
        IList<SystemUserInfo> GetSystemUserByCid(string cid);
        void SystemUserUpdateByCid(SystemUserInfo SystemUserinfo);
        void SystemUserAdd(SystemUserInfo SystemUserinfo);
        void SystemUserDeleteByCid(string cid);
    }
}
