/*
 * Contract for client-type entries: list reads by id or by cid, and update, insert and delete by
 * id.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 客户类型信息操作接口
    /// </summary>
    public interface IClientType
    {
        IList<ClientTypeInfo> GetClientTypeById(string id);
        IList<ClientTypeInfo> GetClientTypeByCid(string cid);
        void ClientTypeUpdateById(ClientTypeInfo clientTypeinfo);
        void ClientTypeAdd(ClientTypeInfo clientTypeinfo);
        void ClientTypeDeleteById(string id);
    }
}
