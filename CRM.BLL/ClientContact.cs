/*
 * Routes client-contact queries and edits to an IClientContact from
 * DataAccess.CreateClientContact. Most reads and one delete take cid alongside their other keys
 * and pass it on unchanged. The wrapper adds no logic, so filtering, null handling and errors all
 * belong to the data layer.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class ClientContact
    {
        private static readonly IClientContact dal = DataAccess.CreateClientContact();

        public IList<ClientContactInfo> GetClientContactByClientID(string cid, string clientID)
        {
            return dal.GetClientContactByClientID(cid, clientID);
        }
        public IList<ClientContactInfo> GetClientContactByID(string id)
        {
            return dal.GetClientContactByID(id);
        }
        public IList<ClientContactInfo> GetClientContactByEids(string cid, string[] eids)
        {
            return dal.GetClientContactByEids(cid, eids);
        }
        /// <summary>
        /// ContactTime1 and ContactTime2 are forwarded as strings, with no date parsing or
        /// range-order check before the call.
        /// </summary>
        public IList<ClientContactInfo> GetClientContactByCondition(string cid, string[] eids, string ContactTime1, string ContactTime2, string ClientName, string Province, string City, string Sales, string ClientRate, string FeedbackType, string ContactType)
        {
            return dal.GetClientContactByCondition(cid, eids,ContactTime1, ContactTime2, ClientName, Province, City, Sales, ClientRate, FeedbackType, ContactType);
        }
        public void ClientContactAdd(ClientContactInfo ClientContactinfo)
        {
            dal.ClientContactAdd(ClientContactinfo);
        }

        public void ClientContactEdit(ClientContactInfo ClientContactinfo)
        {
            dal.ClientContactEdit(ClientContactinfo);
        }

        public void ClientContactDeleteByID(string id)
        {
            dal.ClientContactDeleteByID(id);
        }

        /// <summary>
        /// Keyed by cid instead of a single id; which rows that selects is decided by the data
        /// layer.
        /// </summary>
        public void ClientContactDeleteByCID(string cid)
        {
            dal.ClientContactDeleteByCID(cid);
        }
    }
}
