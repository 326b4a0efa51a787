/*
 * Contract for status entries: reads by id or by cid each return a list, and update, add and
 * delete act on one entry.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 客户状态信息操作接口
    /// </summary>
    public interface IClientStatus
    {
        IList<ClientStatusInfo> GetClientStatusById(string id);
        IList<ClientStatusInfo> GetClientStatusByCid(string cid);
        void ClientStatusUpdateById(ClientStatusInfo clientStatusinfo);
        void ClientStatusAdd(ClientStatusInfo clientStatusinfo);
        void ClientStatusDeleteById(string id);
    }
}
