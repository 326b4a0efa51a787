/*
 * Contract for progress entries per cid, implemented over 客户进度表 by the ClientRate class in
 * CRM.SQLServer.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 客户进度信息操作接口
    /// </summary>
    public interface IClientRate
    {
        IList<ClientRateInfo> GetClientRateById(string id);
        IList<ClientRateInfo> GetClientRateByCid(string cid);
        void ClientRateUpdateById(ClientRateInfo clientRateinfo);
        void ClientRateAdd(ClientRateInfo clientRateinfo);
        void ClientRateDeleteById(string id);
    }
}
