/*
 * Forwards system-user reads (the full list or by cid), plus add, and update and delete keyed by
 * cid, to an ISystemUser from DataAccess.CreateSystemUser.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class SystemUser
    {
        private static readonly ISystemUser dal = DataAccess.CreateSystemUser();

        public IList<SystemUserInfo> GetSystemUserByAll()
        {
            return dal.GetSystemUserByAll();
        }


        public IList<SystemUserInfo> GetSystemUserByCid(string cid)
        {
            return dal.GetSystemUserByCid(cid);
        }

        /// <summary>
        /// Unlike the UpdateById methods elsewhere, this update is named by cid, yet only the
        /// object itself is passed.
        /// </summary>
        public void SystemUserUpdateByCid(SystemUserInfo SystemUserinfo)
        {
            dal.SystemUserUpdateByCid(SystemUserinfo);
        }

        public void SystemUserAdd(SystemUserInfo SystemUserinfo)
        {
            dal.SystemUserAdd(SystemUserinfo);
        }

        public void SystemUserDeleteByCid(string cid)
        {
            dal.SystemUserDeleteByCid(cid);
        }
    }
}
