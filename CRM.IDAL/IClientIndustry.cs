/*
 * Contract for industry entries kept per cid: reads by id or by cid return lists, and updates and
 * deletes go by id.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 客户行业信息操作接口
    /// </summary>
    public interface IClientIndustry
    {
        IList<ClientIndustryInfo> GetClientIndustryById(string id);
        IList<ClientIndustryInfo> GetClientIndustryByCid(string cid);
        void ClientIndustryUpdateById(ClientIndustryInfo clientIndustryinfo);
        void ClientIndustryAdd(ClientIndustryInfo clientIndustryinfo);
        void ClientIndustryDeleteById(string id);
    }
}
