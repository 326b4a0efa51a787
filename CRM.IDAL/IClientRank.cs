/*
 * Contract for rank entries: list reads by id or cid, with update, add and delete working on one
 * id.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 客户级别信息操作接口
    /// </summary>
    public interface IClientRank
    {
        IList<ClientRankInfo> GetClientRankById(string id);
        IList<ClientRankInfo> GetClientRankByCid(string cid);
        void ClientRankUpdateById(ClientRankInfo clientRankinfo);
        void ClientRankAdd(ClientRankInfo clientRankinfo);
        void ClientRankDeleteById(string id);
    }
}
