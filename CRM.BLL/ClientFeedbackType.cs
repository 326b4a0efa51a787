/*
 * Wraps an IClientFeedbackType from DataAccess.CreateClientFeedbackType so callers can read
 * feedback types by id or cid and add, update or delete them. Each method is a single forwarded
 * call with no extra logic.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class ClientFeedbackType
    {
        /// <summary>
        /// Built once when the type is first used and shared by all instances.
        /// </summary>
        private static readonly IClientFeedbackType dal = DataAccess.CreateClientFeedbackType();

        public IList<ClientFeedbackTypeInfo> GetClientFeedbackTypeById(string id)
        {
            return dal.GetClientFeedbackTypeById(id);
        }

        public IList<ClientFeedbackTypeInfo> GetClientFeedbackTypeByCid(string cid)
        {
            return dal.GetClientFeedbackTypeByCid(cid);
        }

        /// <summary>
        /// No null check: a null object reaches the data layer as it is.
        /// </summary>
        public void ClientFeedbackTypeUpdateById(ClientFeedbackTypeInfo ClientFeedbackTypeinfo)
        {
            dal.ClientFeedbackTypeUpdateById(ClientFeedbackTypeinfo);
        }

        public void ClientFeedbackTypeAdd(ClientFeedbackTypeInfo ClientFeedbackTypeinfo)
        {
            dal.ClientFeedbackTypeAdd(ClientFeedbackTypeinfo);
        }

        public void ClientFeedbackTypeDeleteById(string id)
        {
            dal.ClientFeedbackTypeDeleteById(id);
        }
    }
}
