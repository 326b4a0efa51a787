/*
 * Wraps an IClientType from DataAccess.CreateClientType so client types can be read by id or cid
 * and added, updated or deleted, each in one forwarded call.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class ClientType
    {
        /// <summary>
        /// Static field, so its factory runs once and the result is reused.
        /// </summary>
        private static readonly IClientType dal = DataAccess.CreateClientType();

        public IList<ClientTypeInfo> GetClientTypeById(string id)
        {
            return dal.GetClientTypeById(id);
        }

        /// <summary>
        /// Returns the list reference the data layer gives back; this method makes no copy.
        /// </summary>
        public IList<ClientTypeInfo> GetClientTypeByCid(string cid)
        {
            return dal.GetClientTypeByCid(cid);
        }

        public void ClientTypeUpdateById(ClientTypeInfo clienttypeinfo)
        {
            dal.ClientTypeUpdateById(clienttypeinfo);
        }

        public void ClientTypeAdd(ClientTypeInfo clienttypeinfo)
        {
            dal.ClientTypeAdd(clienttypeinfo);
        }

        public void ClientTypeDeleteById(string id)
        {
            dal.ClientTypeDeleteById(id);
        }
    }
}
