/*
 * Forwards client-phase reads by id or cid, and add, update and delete, to an IClientPhase from
 * DataAccess.CreateClientPhase.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class ClientPhase
    {
        /// <summary>
        /// Shared across instances, so creating many ClientPhase objects costs no extra data-access
        /// setup.
        /// </summary>
        private static readonly IClientPhase dal = DataAccess.CreateClientPhase();

        public IList<ClientPhaseInfo> GetClientPhaseById(string id)
        {
            return dal.GetClientPhaseById(id);
        }

        public IList<ClientPhaseInfo> GetClientPhaseByCid(string cid)
        {
            return dal.GetClientPhaseByCid(cid);
        }

        /// <summary>
        /// Returns nothing; any failure surfaces only as an exception from the data layer.
        /// </summary>
        public void ClientPhaseUpdateById(ClientPhaseInfo clientPhaseinfo)
        {
            dal.ClientPhaseUpdateById(clientPhaseinfo);
        }

        public void ClientPhaseAdd(ClientPhaseInfo clientPhaseinfo)
        {
            dal.ClientPhaseAdd(clientPhaseinfo);
        }

        public void ClientPhaseDeleteById(string id)
        {
            dal.ClientPhaseDeleteById(id);
        }
    }
}
