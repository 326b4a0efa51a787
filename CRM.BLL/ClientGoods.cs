/*
 * Forwards goods reads by cid or id, and add, update and delete calls, to an IClientGoods built by
 * DataAccess.CreateClientGoods, returning its lists untouched.
 */
using System.Collections.Generic;
using CRM.IDAL;
using CRM.DALFactory;
using CRM.Model;
namespace CRM.BLL
{
    public class ClientGoods
    {
        /// <summary>
        /// Static readonly: assigned once during type initialization and never replaced, so all
        /// callers share it.
        /// </summary>
        private static readonly IClientGoods dal = DataAccess.CreateClientGoods();

        public IList<ClientGoodsInfo> GetClientGoodsByCid(string cid)
        {
            return dal.GetClientGoodsByCid(cid);
        }
        public IList<ClientGoodsInfo> GetClientGoodsById(string id)
        {
            return dal.GetClientGoodsById(id);
        }

        public void ClientGoodsUpdateById(ClientGoodsInfo clientGoodsinfo)
        {
            dal.ClientGoodsUpdateById(clientGoodsinfo);
        }

        public void ClientGoodsAdd(ClientGoodsInfo clientGoodsinfo)
        {
            dal.ClientGoodsAdd(clientGoodsinfo);
        }

        public void ClientGoodsDeleteById(string id)
        {
            dal.ClientGoodsDeleteById(id);
        }
    }
}
