/*
 * Hands client-rank reads and edits straight to an IClientRank created by
 * DataAccess.CreateClientRank, with no validation in between.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class ClientRank
    {
        /// <summary>
        /// If this factory call fails, every later use of ClientRank throws
        /// TypeInitializationException.
        /// </summary>
        private static readonly IClientRank dal = DataAccess.CreateClientRank();

        public IList<ClientRankInfo> GetClientRankById(string id)
        {
            return dal.GetClientRankById(id);
        }

        public IList<ClientRankInfo> GetClientRankByCid(string cid)
        {
            return dal.GetClientRankByCid(cid);
        }

        public void ClientRankUpdateById(ClientRankInfo clientRankinfo)
        {
            dal.ClientRankUpdateById(clientRankinfo);
        }

        public void ClientRankAdd(ClientRankInfo clientRankinfo)
        {
            dal.ClientRankAdd(clientRankinfo);
        }

        /// <summary>
        /// The id string is passed unparsed, so any format check happens in the data layer.
        /// </summary>
        public void ClientRankDeleteById(string id)
        {
            dal.ClientRankDeleteById(id);
        }
    }
}
