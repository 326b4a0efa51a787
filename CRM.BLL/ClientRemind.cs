/*
 * Routes reminder reads, filtered searches and edits to an IClientRemind from
 * DataAccess.CreateClientRemind. Every reader except GetClientRemindByID takes cid, as does the
 * bulk delete. Each method forwards its arguments unchanged, so all filtering and error handling
 * live in the data layer.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class ClientRemind
    {
        private static readonly IClientRemind dal = DataAccess.CreateClientRemind();

        public IList<ClientRemindInfo> GetClientRemindByClientID(string cid,string clientID)
        {
            return dal.GetClientRemindByClientID(cid,clientID);
        }
        public IList<ClientRemindInfo> GetClientRemindByID(string id)
        {
            return dal.GetClientRemindByID(id);
        }
        /// <summary>
        /// RemindTime1 and RemindTime2 are forwarded as raw strings, with no parsing or ordering
        /// check. All eight arguments keep their order.
        /// </summary>
        public IList<ClientRemindInfo> GetClientRemindByCondition(string cid, string[] eids, string RemindTime1, string RemindTime2, string ClientName, string Province, string City, string Sales)
        {
            return dal.GetClientRemindByCondition(cid,eids,RemindTime1, RemindTime2, ClientName, Province, City, Sales);
        }
        public void ClientRemindAdd(ClientRemindInfo ClientRemindinfo)
        {
            dal.ClientRemindAdd(ClientRemindinfo);
        }

        public void ClientRemindEdit(ClientRemindInfo ClientRemindinfo)
        {
            dal.ClientRemindEdit(ClientRemindinfo);
        }
       
        public void ClientRemindDeleteByID(string id)
        {
            dal.ClientRemindDeleteByID(id);
        }

        /// <summary>
        /// Removes by cid rather than by a single id, unlike ClientRemindDeleteByID.
        /// </summary>
        public void ClientRemindDeleteByCID(string cid)
        {
            dal.ClientRemindDeleteByCID(cid);
        }
    }
}
