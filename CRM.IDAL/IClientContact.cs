/*
 * Contract for client contact records. Reads other than by record id take a cid first: by client,
 * by eids, or by eids plus a date range and filters. Writes add and edit records, and delete
 * either one record by id or every record of a cid.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 客户联系记录信息操作接口
    /// </summary>
    public interface IClientContact
    {
        IList<ClientContactInfo> GetClientContactByClientID(string cid, string clientID);
        IList<ClientContactInfo> GetClientContactByID(string id);
        IList<ClientContactInfo> GetClientContactByEids(string cid, string[] eids);
        IList<ClientContactInfo> GetClientContactByCondition(string cid, string[] eids, string ContactTime1, string ContactTime2, string ClientName, string Province, string City, string Sales, string ClientRate, string FeedbackType, string ContactType);
        void ClientContactAdd(ClientContactInfo ClientContactinfo);
        void ClientContactEdit(ClientContactInfo ClientContactinfo);
        void ClientContactDeleteByID(string id);
        void ClientContactDeleteByCID(string cid);
    }
}
