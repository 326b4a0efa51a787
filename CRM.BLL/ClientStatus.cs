/*
 * Forwards client-status reads by id or cid, and add, update and delete, to an IClientStatus from
 * DataAccess.CreateClientStatus, adding nothing of its own.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class ClientStatus
    {
        /// <summary>
        /// Created during type initialization and shared by all ClientStatus instances.
        /// </summary>
        private static readonly IClientStatus dal = DataAccess.CreateClientStatus();

        public IList<ClientStatusInfo> GetClientStatusById(string id)
        {
            return dal.GetClientStatusById(id);
        }

        public IList<ClientStatusInfo> GetClientStatusByCid(string cid)
        {
            return dal.GetClientStatusByCid(cid);
        }

        /// <summary>
        /// A null clientStatusinfo is not rejected here; the data layer receives it as it is.
        /// </summary>
        public void ClientStatusUpdateById(ClientStatusInfo clientStatusinfo)
        {
            dal.ClientStatusUpdateById(clientStatusinfo);
        }

        public void ClientStatusAdd(ClientStatusInfo clientStatusinfo)
        {
            dal.ClientStatusAdd(clientStatusinfo);
        }

        public void ClientStatusDeleteById(string id)
        {
            dal.ClientStatusDeleteById(id);
        }
    }
}
