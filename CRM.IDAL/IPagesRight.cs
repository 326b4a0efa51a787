/*
 * Contract for page operations grouped under a pid: reads by id or by pid, with update, add and
 * delete by id.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 页面操作信息操作接口
    /// </summary>
    public interface IPagesRight
    {
        IList<PagesRightInfo> GetPagesRightById(string id);
        IList<PagesRightInfo> GetPagesRightByPid(string pid);
        void PagesRightUpdateById(PagesRightInfo pagesRightinfo);
        void PagesRightAdd(PagesRightInfo pagesRightinfo);
        void PagesRightDeleteById(string id);
    }
}
