/*
 * Contract for phase entries: lists by id or by cid, and update, add and delete keyed on the entry
 * id.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 客户阶段信息操作接口
    /// </summary>
    public interface IClientPhase
    {
        IList<ClientPhaseInfo> GetClientPhaseById(string id);
        IList<ClientPhaseInfo> GetClientPhaseByCid(string cid);
        void ClientPhaseUpdateById(ClientPhaseInfo clientPhaseinfo);
        void ClientPhaseAdd(ClientPhaseInfo clientPhaseinfo);
        void ClientPhaseDeleteById(string id);
    }
}
