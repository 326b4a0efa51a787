/*
 * Contract for client records: read by id, all at once, by an array of eids, or by eids together
 * with text filters, plus update, insert and delete by id. Every read returns a list.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 客户基本信息信息操作接口
    /// </summary>
    public interface IClientBasic
    {
        IList<ClientBasicInfo> GetClientBasicById(string id);
        IList<ClientBasicInfo> GetClientBasic();
        IList<ClientBasicInfo> GetClientBasicByEids(string[] eids);
        IList<ClientBasicInfo> GetClientBasicByConditions(string[] eids, string ClientName, string ClientContactPersonName, string Province, string City, string Sales, string ClientType, string ClientPhase, string ClientStatus, string ClientRank, string ClientIndustry);
        void ClientBasicUpdateById(ClientBasicInfo clientbasicinfo);
        void ClientBasicAdd(ClientBasicInfo clientbasicinfo);
        void ClientBasicDeleteById(string id);
    }
}
