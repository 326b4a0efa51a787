/*
 * Gives callers industry lookups and edits by handing each call to an IClientIndustry from
 * DataAccess.CreateClientIndustry. Results, empty lists and exceptions pass through without
 * change.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class ClientIndustry
    {
        private static readonly IClientIndustry dal = DataAccess.CreateClientIndustry();

        public IList<ClientIndustryInfo> GetClientIndustryById(string id)
        {
            return dal.GetClientIndustryById(id);
        }

        /// <summary>
        /// Returns whatever list the data layer produces for cid; this wrapper neither filters nor
        /// sorts it.
        /// </summary>
        public IList<ClientIndustryInfo> GetClientIndustryByCid(string cid)
        {
            return dal.GetClientIndustryByCid(cid);
        }

        public void ClientIndustryUpdateById(ClientIndustryInfo clientIndustryinfo)
        {
            dal.ClientIndustryUpdateById(clientIndustryinfo);
        }

        public void ClientIndustryAdd(ClientIndustryInfo clientIndustryinfo)
        {
            dal.ClientIndustryAdd(clientIndustryinfo);
        }

        public void ClientIndustryDeleteById(string id)
        {
            dal.ClientIndustryDeleteById(id);
        }
    }
}
