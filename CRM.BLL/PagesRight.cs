/*
 * Forwards page-right reads by id or pid, and add, update and delete, to an IPagesRight from
 * DataAccess.CreatePagesRight.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class PagesRight
    {
        private static readonly IPagesRight dal = DataAccess.CreatePagesRight();

        public IList<PagesRightInfo> GetPagesRightById(string id)
        {
            return dal.GetPagesRightById(id);
        }

        /// <summary>
        /// Keyed by pid rather than the cid used by lookups in sibling classes; the value is passed
        /// unchanged.
        /// </summary>
        public IList<PagesRightInfo> GetPagesRightByPid(string pid)
        {
            return dal.GetPagesRightByPid(pid);
        }

        public void PagesRightUpdateById(PagesRightInfo PagesRightinfo)
        {
            dal.PagesRightUpdateById(PagesRightinfo);
        }

        public void PagesRightAdd(PagesRightInfo PagesRightinfo)
        {
            dal.PagesRightAdd(PagesRightinfo);
        }

        public void PagesRightDeleteById(string id)
        {
            dal.PagesRightDeleteById(id);
        }
    }
}
