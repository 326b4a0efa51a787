/*
 * Contract for provinces per cid, implemented over 省份表 by the Province class in CRM.SQLServer.
 */
using System.Collections.Generic;
using CRM.Model;

namespace CRM.IDAL
{
    /// <summary>
    /// 省份信息操作接口
    /// </summary>
    public interface IProvince
    {
        IList<ProvinceInfo> GetProvinceById(string id);
        IList<ProvinceInfo> GetProvinceByCid(string cid);
        void ProvinceUpdateById(ProvinceInfo provinceinfo);
        void ProvinceAdd(ProvinceInfo provinceinfo);
        void ProvinceDeleteById(string id);
    }
}
