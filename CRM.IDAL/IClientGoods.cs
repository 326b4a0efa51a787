/*
 * Contract for goods entries kept per cid: list lookups by id or cid, and update, insert and
 * delete by id.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 客户商品信息操作接口
    /// </summary>
    public interface IClientGoods
    {
        IList<ClientGoodsInfo> GetClientGoodsById(string id);
        IList<ClientGoodsInfo> GetClientGoodsByCid(string cid);
        void ClientGoodsUpdateById(ClientGoodsInfo clientGoodsinfo);
        void ClientGoodsAdd(ClientGoodsInfo clientGoodsinfo);
        void ClientGoodsDeleteById(string id);
    }
}
