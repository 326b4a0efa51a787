/*
 * Contract with a single read: the menu entries under a given fid.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 菜单信息操作接口
    /// </summary>
    public interface Imenu
    {
        IList<MenuInfo> GetMenuByFid(string fid);
    }
}
