/*
 * Passes client-record reads, filtered searches and edits straight through to one IClientBasic
 * built by DataAccess.CreateClientBasic. Each method returns or does exactly what that object
 * does, with no validation, defaulting or caching in between.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class ClientBasic
    {
        /// <summary>
        /// Static, so one instance serves every ClientBasic object and every thread.
        /// </summary>
        private static readonly IClientBasic dal = DataAccess.CreateClientBasic();

        public IList<ClientBasicInfo> GetClientBasicById(string id)
        {
            return dal.GetClientBasicById(id);
        }
        public IList<ClientBasicInfo> GetClientBasic()
        {
            return dal.GetClientBasic();
        }



        /// <summary>
        /// Hands over the eids array reference itself; this method makes no copy.
        /// </summary>
        public IList<ClientBasicInfo> GetClientBasicByEids(string[] eids)
        {
            return dal.GetClientBasicByEids(eids);
        }
        /// <summary>
        /// All eleven filters reach the data layer in the same order. How null or empty filters are
        /// treated is decided there, not here.
        /// </summary>
        public IList<ClientBasicInfo> GetClientBasicByConditions(string [] eids,string ClientName, string ClientContactPersonName, string Province, string City, string Sales, string ClientType, string ClientPhase, string ClientStatus, string ClientRank,string ClientIndustry)
        {
            return dal.GetClientBasicByConditions(eids,ClientName, ClientContactPersonName, Province, City, Sales, ClientType, ClientPhase, ClientStatus, ClientRank, ClientIndustry);
        }

        public void ClientBasicUpdateById(ClientBasicInfo clientbasicinfo)
        {
            dal.ClientBasicUpdateById(clientbasicinfo);
        }

        public void ClientBasicAdd(ClientBasicInfo clientbasicinfo)
        {
            dal.ClientBasicAdd(clientbasicinfo);
        }

        public void ClientBasicDeleteById(string id)
        {
            dal.ClientBasicDeleteById(id);
        }
    }
}
