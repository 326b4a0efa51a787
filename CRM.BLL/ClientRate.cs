/*
 * Passes client-rate lookups by id or cid, and add, update and delete, through to an IClientRate
 * from DataAccess.CreateClientRate.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class ClientRate
    {
        /// <summary>
        /// One static instance for the whole type, so concurrent callers reach the same object.
        /// </summary>
        private static readonly IClientRate dal = DataAccess.CreateClientRate();

        public IList<ClientRateInfo> GetClientRateById(string id)
        {
            return dal.GetClientRateById(id);
        }

        /// <summary>
        /// A null or empty cid goes through as it is.
        /// </summary>
        public IList<ClientRateInfo> GetClientRateByCid(string cid)
        {
            return dal.GetClientRateByCid(cid);
        }

        public void ClientRateUpdateById(ClientRateInfo clientRateinfo)
        {
            dal.ClientRateUpdateById(clientRateinfo);
        }

        public void ClientRateAdd(ClientRateInfo clientRateinfo)
        {
            dal.ClientRateAdd(clientRateinfo);
        }

        public void ClientRateDeleteById(string id)
        {
            dal.ClientRateDeleteById(id);
        }
    }
}
